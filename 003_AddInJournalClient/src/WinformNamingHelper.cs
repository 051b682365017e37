using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AddInJournalEngine;

namespace AddInJournalClient
{
  /// <summary>
  /// The helper class to build and parse the PathName for WinForm controls.
  /// </summary>
  class WinformNamingHelper
  {
    /// <summary>
    /// Get the Control class name string for the journal entry.
    /// </summary>
    public static String GetControlClass(Type winformControlType)
    {
      return typeof(Form).IsAssignableFrom(winformControlType) ? "WinformWindow" : "Winform" + winformControlType.Name;
    }

    /// <summary>
    /// Get the PathName for the control without parameters, eg. "WinformWindow(Name,Title).WinformButton(Name)".
    /// </summary>
    /// <param name="control">WinForm control object.</param>
    /// <returns>The String key (path and name) for the WinForm control.</returns>
    public static String PathNameFromControl(Control control)
    {
      Form form = control.FindForm();
      String pathName = String.Format("{0}({1},{2})", GetControlClass(form.GetType()), JournalParser.Encode(form.Name), JournalParser.Encode(form.Text));
      if (control != form)
      {
        pathName += String.Format(".{0}({1})", GetControlClass(control.GetType()), JournalParser.Encode(control.Name));
      }
      return pathName;
    }

    /// <summary>
    /// Get the WinForm control specified by control's PathName.
    /// </summary>
    /// <param name="pathName">The specified PathName.</param>
    /// <returns>The WinForm Control's instance or NULL if not found.</returns>
    public static Control ControlFromPathName(String pathName)
    {
      IList<String> pathNames = JournalParser.SplitWithDot(pathName);
      String name = JournalParser.GetMethodParameters(pathNames[0])[0];

      // Find the form among the windows of this thread by its name.
      IntPtr hwnd = new ThreadWindows().FindWinformWindow(name);
      if (IntPtr.Zero == hwnd)
      {
        JournalWriter.WriteFatalError(@"Can't find WinForm window with name:" + name);
        return null;
      }

      Control form = Control.FromHandle(hwnd);
      if (1 == pathNames.Count)
      {
        return form;
      }

      String id = JournalParser.GetMethodParameters(pathNames[1])[0];
      Control[] controls = form.Controls.Find(id, true);
      if (controls.Length == 0)
      {
        JournalWriter.WriteFatalError(@"Can't find WinForm Control with name:" + id);
        return null;
      }

      String recordedClassName = JournalParser.GetMethodName(pathNames[1]);
      if (!recordedClassName.Equals(GetControlClass(controls[0].GetType())))
      {
        JournalWriter.WriteFYI(@"Get a control with mismatched type:" + GetControlClass(controls[0].GetType()));
      }
      return controls[0];
    }
  }
}
