/*
 * The UI server of the specific loss calculation of duct fittings and accessories: shows the
 * fixed pressure losses of the selected elements in the document's units and writes the one the
 * user confirms, in the host's internal units, to each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI.Mechanical;

namespace FittingAndAccessoryCalculationUIServers
{
  public class SpecificLossUIServer : SettingsUIServer, IDuctFittingAndAccessoryPressureDropUIServer
  {
    public const string PressureLossField = "PressureLoss";

    public SpecificLossUIServer()
      : base("3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d02", "3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d12", "Specific Loss")
    {
    }

    public ExternalServiceId GetServiceId()
    {
      return ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropUIService;
    }

    public bool ShowSettings(DuctFittingAndAccessoryPressureDropUIData data)
    {
      IList<DuctFittingAndAccessoryPressureDropUIDataItem> items = data.GetUIDataItems();
      Units units = data.GetUnits();
      string[] losses = items.Select(item => UnitFormatUtils.Format(units, UnitType.UT_HVAC_Pressure, item.GetEntity().Get<double>(PressureLossField), false, false)).Distinct().ToArray();
      using (SpecificLossSettingsDlg dlg = new SpecificLossSettingsDlg(losses, units, UnitType.UT_HVAC_Pressure, ConnectorDomainType.Hvac, GetDBServerId()))
      {
        if (dlg.ShowDialog() != DialogResult.OK)
          return false;

        foreach (DuctFittingAndAccessoryPressureDropUIDataItem item in items)
        {
          Entity entity = item.GetEntity();
          entity.Set(PressureLossField, dlg.PressureLoss);
          item.SetEntity(entity);
        }
      }
      return true;
    }
  }
}
