/*
 * The UI server of the table calculation of duct fittings and accessories: offers the tables that
 * apply to the first selected element, preselects its table, and writes the table the user
 * chooses to each selected element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI.Mechanical;
using FittingAndAccessoryCalculationUIServers.Duct;

namespace FittingAndAccessoryCalculationUIServers
{
  public class SpecificTableNameUIServer : SettingsUIServer, IDuctFittingAndAccessoryPressureDropUIServer
  {
    public const string TableNameField = "TableName";
    public const string ValidTablesField = "ValidTables";

    public SpecificTableNameUIServer()
      : base("3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d03", "3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d13", "Table Name")
    {
    }

    public ExternalServiceId GetServiceId()
    {
      return ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropUIService;
    }

    public bool ShowSettings(DuctFittingAndAccessoryPressureDropUIData data)
    {
      IList<DuctFittingAndAccessoryPressureDropUIDataItem> items = data.GetUIDataItems();
      Entity first = items[0].GetEntity();
      using (SpecificTableNameSettingsDlg dlg = new SpecificTableNameSettingsDlg(first.Get<string>(TableNameField), new List<string>(first.Get<IList<string>>(ValidTablesField)), ConnectorDomainType.Hvac, GetDBServerId()))
      {
        if (dlg.ShowDialog() != DialogResult.OK)
          return false;

        foreach (DuctFittingAndAccessoryPressureDropUIDataItem item in items)
        {
          Entity entity = item.GetEntity();
          entity.Set(TableNameField, dlg.TableName);
          item.SetEntity(entity);
        }
      }
      return true;
    }
  }
}
