/*
 * The UI server of the ASHRAE table calculation of duct fittings and accessories: shows the tables
 * of the ASHRAE folder as a tree, those that apply to the first selected element in black, and
 * writes the table the user chooses to each selected element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI.Mechanical;
using FittingAndAccessoryCalculationUIServers.Dialogs;

namespace FittingAndAccessoryCalculationUIServers
{
  public class SpecificAshraeTableUIServer : SettingsUIServer, IDuctFittingAndAccessoryPressureDropUIServer
  {
    public SpecificAshraeTableUIServer()
      : base("3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d04", "3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d14", "ASHRAE Table")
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
      using (SpecificAshraeTableSettingsDlg dlg = new SpecificAshraeTableSettingsDlg(first.Get<string>(SpecificTableNameUIServer.TableNameField), new List<string>(first.Get<IList<string>>(SpecificTableNameUIServer.ValidTablesField))))
      {
        if (dlg.ShowDialog() != DialogResult.OK)
          return false;

        foreach (DuctFittingAndAccessoryPressureDropUIDataItem item in items)
        {
          Entity entity = item.GetEntity();
          entity.Set(SpecificTableNameUIServer.TableNameField, dlg.TableName);
          item.SetEntity(entity);
        }
      }
      return true;
    }
  }
}
