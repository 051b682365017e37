// Stand-in for the CAD host's pressure-drop settings API of duct and pipe fittings and accessories:
// connector domains, the services of the calculation servers and of their UI servers, the settings
// entity a calculation server keeps on each element, and the data the host hands a UI server's
// ShowSettings (the document's units and one item per selected element). The data keeps what it
// is given: an entity the UI server sets on an item is what the host reads back.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum ConnectorDomainType { Undefined = 0, Hvac = 1, Electrical = 2, Piping = 3, StructuralAnalytical = 4, CableTrayConduit = 5 }
}

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
            public static readonly ExternalServiceId DuctFittingAndAccessoryPressureDropService = new ExternalServiceId(new Guid("4a1b7c2e-0f11-4d8e-9b61-2f3c8d6a1101"));
            public static readonly ExternalServiceId DuctFittingAndAccessoryPressureDropUIService = new ExternalServiceId(new Guid("4a1b7c2e-0f11-4d8e-9b61-2f3c8d6a1102"));
            public static readonly ExternalServiceId PipeFittingAndAccessoryPressureDropService = new ExternalServiceId(new Guid("4a1b7c2e-0f11-4d8e-9b61-2f3c8d6a1103"));
            public static readonly ExternalServiceId PipeFittingAndAccessoryPressureDropUIService = new ExternalServiceId(new Guid("4a1b7c2e-0f11-4d8e-9b61-2f3c8d6a1104"));
        }
    }
}

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>A server's settings on one element: named field values (an unset field reads as its type's default).</summary>
    public partial class Entity
    {
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public FieldType Get<FieldType>(string fieldName)
        {
            object value;
            return fields.TryGetValue(fieldName, out value) ? (FieldType)value : default(FieldType);
        }

        public void Set<FieldType>(string fieldName, FieldType value)
        {
            fields[fieldName] = value;
        }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    /// <summary>A duct calculation server (the host's own; the host registers them).</summary>
    public interface IDuctFittingAndAccessoryPressureDropServer : Autodesk.Revit.DB.ExternalService.IExternalServer
    {
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    /// <summary>A pipe calculation server (the host's own; the host registers them).</summary>
    public interface IPipeFittingAndAccessoryPressureDropServer : Autodesk.Revit.DB.ExternalService.IExternalServer
    {
    }
}

namespace Autodesk.Revit.UI.Mechanical
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.ExtensibleStorage;
    using Autodesk.Revit.DB.ExternalService;

    public interface IDuctFittingAndAccessoryPressureDropUIServer : IExternalServer
    {
        Guid GetDBServerId();
        bool ShowSettings(DuctFittingAndAccessoryPressureDropUIData data);
    }

    public partial class DuctFittingAndAccessoryPressureDropUIData
    {
        readonly Units units;
        readonly IList<DuctFittingAndAccessoryPressureDropUIDataItem> items;

        public DuctFittingAndAccessoryPressureDropUIData(Units units, IList<DuctFittingAndAccessoryPressureDropUIDataItem> items)
        {
            this.units = units;
            this.items = items;
        }

        public Units GetUnits() { return units; }
        public IList<DuctFittingAndAccessoryPressureDropUIDataItem> GetUIDataItems() { return items; }
    }

    public partial class DuctFittingAndAccessoryPressureDropUIDataItem
    {
        Entity entity;
        public DuctFittingAndAccessoryPressureDropUIDataItem(Entity entity) { this.entity = entity; }
        public Entity GetEntity() { return entity; }
        public void SetEntity(Entity entity) { this.entity = entity; }
    }
}

namespace Autodesk.Revit.UI.Plumbing
{
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.ExtensibleStorage;
    using Autodesk.Revit.DB.ExternalService;

    public interface IPipeFittingAndAccessoryPressureDropUIServer : IExternalServer
    {
        Guid GetDBServerId();
        bool ShowSettings(PipeFittingAndAccessoryPressureDropUIData data);
    }

    public partial class PipeFittingAndAccessoryPressureDropUIData
    {
        readonly Units units;
        readonly IList<PipeFittingAndAccessoryPressureDropUIDataItem> items;

        public PipeFittingAndAccessoryPressureDropUIData(Units units, IList<PipeFittingAndAccessoryPressureDropUIDataItem> items)
        {
            this.units = units;
            this.items = items;
        }

        public Units GetUnits() { return units; }
        public IList<PipeFittingAndAccessoryPressureDropUIDataItem> GetUIDataItems() { return items; }
    }

    public partial class PipeFittingAndAccessoryPressureDropUIDataItem
    {
        Entity entity;
        public PipeFittingAndAccessoryPressureDropUIDataItem(Entity entity) { this.entity = entity; }
        public Entity GetEntity() { return entity; }
        public void SetEntity(Entity entity) { this.entity = entity; }
    }
}
