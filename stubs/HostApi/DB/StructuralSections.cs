// Stand-in for the CAD host's structural section shapes: the shape kinds, the shape a family keeps,
// their labels, the host's name order, and what the structural-sections service hands its server
// (the document and the families). A family's shape is written only inside a transaction.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB.Structure.StructuralSections;

namespace Autodesk.Revit.DB.Structure.StructuralSections
{
    public enum StructuralSectionShape
    {
        NotDefined = -1,
        Custom,
        WideFlange,
        Channel,
        Angle,
        Tee,
        RectangularTube,
        RoundPipe,
        RectangularBar,
        RoundBar,
        Composite,
        Tapered
    }
}

namespace Autodesk.Revit.DB
{
    public partial class Family : Element
    {
        StructuralSectionShape shape = StructuralSectionShape.NotDefined;

        public StructuralSectionShape StructuralSectionShape
        {
            get { return shape; }
            set
            {
                if (Document != null && !Document.IsModifiable)
                    throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is not in a transaction.");
                shape = value;
            }
        }
    }

    public static partial class LabelUtils
    {
        /// <summary>The shape's name in words: "WideFlange" gives "Wide Flange".</summary>
        public static string GetStructuralSectionShapeName(StructuralSectionShape shape)
        {
            return Regex.Replace(shape.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }
    }

    public static partial class NamingUtils
    {
        /// <summary>The host's name order: case ignored, runs of digits compared by value ("W2" before "W10").</summary>
        public static int CompareNames(string nameA, string nameB)
        {
            string[] a = Regex.Split(nameA ?? "", "([0-9]+)"), b = Regex.Split(nameB ?? "", "([0-9]+)");
            for (int i = 0; i < a.Length && i < b.Length; i++)
            {
                int result = i % 2 == 1
                    ? decimal.Parse(a[i]).CompareTo(decimal.Parse(b[i]))
                    : string.Compare(a[i], b[i], StringComparison.OrdinalIgnoreCase);
                if (result != 0)
                    return result;
            }
            return a.Length.CompareTo(b.Length);
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    using Autodesk.Revit.DB.ExternalService;

    public partial class StructuralSectionsServiceData
    {
        readonly List<ElementId> elements;

        public StructuralSectionsServiceData(Document document, IEnumerable<ElementId> elements)
        {
            Document = document;
            this.elements = elements.ToList();
        }

        public Document Document { get; }
        public IList<ElementId> GetCurrentElements() { return elements.ToList(); }
    }

    public interface IStructuralSectionsServer : IExternalServer
    {
        bool StructuralSectionsUpdate(StructuralSectionsServiceData data);
    }
}

namespace Autodesk.Revit.DB.ExternalService
{
    public static partial class ExternalServices
    {
        public static partial class BuiltInExternalServices
        {
            public static ExternalServiceId StructuralSectionsService { get; } = new ExternalServiceId(new Guid("34fe01fc-9f61-4814-8e80-cb87de0e74e7"));
        }
    }
}
