/*
 * What the settings dialogs share: the number check of typed text, the warning posted for refused
 * input, and the description of the calculation server a dialog sets up.
 */
using System;
using System.Globalization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.UI;

namespace FittingAndAccessoryCalculationUIServers
{
  static class CalculationUtility
  {
    public static bool IsNumeric(string text)
    {
      double value;
      return double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value);
    }

    public static void PostWarning(string title, string message, string content)
    {
      TaskDialog dialog = new TaskDialog(title);
      dialog.MainInstruction = message;
      dialog.MainContent = content;
      dialog.Show();
    }

    /// <summary>
    /// The description the calculation server dbServerId of the domain's service gives; empty when
    /// the host has no such server.
    /// </summary>
    public static string GetDBServerDescription(ConnectorDomainType domain, Guid dbServerId)
    {
      ExternalServiceId serviceId = domain == ConnectorDomainType.Piping
        ? ExternalServices.BuiltInExternalServices.PipeFittingAndAccessoryPressureDropService
        : ExternalServices.BuiltInExternalServices.DuctFittingAndAccessoryPressureDropService;
      ExternalService service = ExternalServiceRegistry.GetService(serviceId);
      IExternalServer server = (service == null) ? null : service.GetServer(dbServerId);
      return (server == null) ? string.Empty : server.GetDescription();
    }
  }
}
