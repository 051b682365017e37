/*
 * The UI server of the specific coefficient calculation of pipe fittings and accessories: shows
 * the coefficients of the selected elements and writes the one the user confirms to each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI.Plumbing;

namespace FittingAndAccessoryCalculationUIServers
{
  public class SpecificCoefficientUIServer : SettingsUIServer, IPipeFittingAndAccessoryPressureDropUIServer
  {
    /// <summary>
    /// Name of the entity field that holds the coefficient, read and written as a double.
    /// </summary>
    public const string CoefficientField = "Coefficient";

    /// <summary>
    /// The first id names this UI server, the second the calculation server whose settings it
    /// edits, which the base class returns from GetDBServerId.
    /// </summary>
    public SpecificCoefficientUIServer()
      : base("3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d01", "3c0d5e71-6a2f-4b8c-9e14-7f5a2b9c0d11", "Specific Coefficient")
    {
    }

    public ExternalServiceId GetServiceId()
    {
      return ExternalServices.BuiltInExternalServices.PipeFittingAndAccessoryPressureDropUIService;
    }

    public bool ShowSettings(PipeFittingAndAccessoryPressureDropUIData data)
    {
      IList<PipeFittingAndAccessoryPressureDropUIDataItem> items = data.GetUIDataItems();
      // Formats each coefficient in the current culture and drops duplicates, so coefficients 0.5,
      // 0.5 and 1 reach the dialog as "0.5" and "1".
      string[] coefficients = items.Select(item => item.GetEntity().Get<double>(CoefficientField).ToString()).Distinct().ToArray();
      using (SpecificCoefficientSettingsDlg dlg = new SpecificCoefficientSettingsDlg(coefficients, ConnectorDomainType.Piping, GetDBServerId()))
      {
        // On cancel nothing is written and the host is told no settings changed.
        if (dlg.ShowDialog() != DialogResult.OK)
          return false;

        foreach (PipeFittingAndAccessoryPressureDropUIDataItem item in items)
        {
          Entity entity = item.GetEntity();
          // Parses the dialog's text in the current culture, matching the formatting above; text
          // that is not a number makes double.Parse throw. The same value goes to every selected
          // element.
          entity.Set(CoefficientField, double.Parse(dlg.Coefficient));
          item.SetEntity(entity);
        }
      }
      return true;
    }
  }
}
