using System.Windows.Resources;

using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;

namespace BIM.Numbering.UI
{
  /// <summary>
  /// Static Dialog replacement for showing a general error message.
  /// </summary>
  public static class ErrorMessageBox
  {
    /// <summary>
    /// Show the dialog.
    /// </summary>
    /// <param name="errorMessage">message to be shown on the alert</param>
    public static void Show( string errorMessage)
    {
      TaskDialog mainDialog = new TaskDialog(Properties.Resources.String_Revit)
      {
        MainInstruction = errorMessage,
        TitleAutoPrefix = false
      };
      mainDialog.Show();
    }
  }
}
