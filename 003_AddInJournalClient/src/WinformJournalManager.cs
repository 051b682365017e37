using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AddInJournalEngine;

namespace AddInJournalClient
{
  /// <summary>
  /// The journaling WinForm helper class: attaches journal controls to the controls of a form
  /// and plays journal entries back on them.
  /// </summary>
  public class WinformJournalManager
  {
    /// <summary>
    /// The global map for the WinForm native control types vs journaling WinForm control types.
    /// </summary>
    private static IDictionary<Type, Type> JournalControlTypesMap = new Dictionary<Type, Type>();

    static WinformJournalManager()
    {
      JournalControlTypesMap.Add(typeof(Button), typeof(WinformJournalButton));
      JournalControlTypesMap.Add(typeof(CheckBox), typeof(WinformJournalCheckBox));
      JournalControlTypesMap.Add(typeof(ComboBox), typeof(WinformJournalComboBox));
      JournalControlTypesMap.Add(typeof(CheckedListBox), typeof(WinformJournalCheckedListBox));
    }

    /// <summary>
    /// Record the events of the controls on the window, which is used for Recordor mode only.
    /// </summary>
    /// <param name="hwnd">Specified window handle of a WinForm window.</param>
    /// <returns>False if the handle is not of a WinForm window.</returns>
    public static bool Record(IntPtr hwnd)
    {
      Control window = Control.FromHandle(hwnd);
      if (window == null)
      {
        return false;
      }
      AddEventHandlers(window);
      return true;
    }

    private static void AddEventHandlers(Control parent)
    {
      foreach (Control control in parent.Controls)
      {
        WinformJournalControl journalControl = CreateJournalControl(control);
        if (journalControl != null)
        {
          journalControl.AddEventHandlers();
        }
        AddEventHandlers(control);
      }
    }

    /// <summary>
    /// Create the journal control of the control's class or of its nearest base class in the map.
    /// </summary>
    private static WinformJournalControl CreateJournalControl(Control control)
    {
      for (Type type = control.GetType(); type != typeof(Control); type = type.BaseType)
      {
        if (JournalControlTypesMap.ContainsKey(type))
        {
          WinformJournalControl journalControl = Activator.CreateInstance(JournalControlTypesMap[type]) as WinformJournalControl;
          journalControl.Initialize(control);
          return journalControl;
        }
      }
      return null;
    }

    /// <summary>
    /// Play back the WinForm control related event by journal.
    /// </summary>
    /// <param name="journal">A journal entry in the journal file.</param>
    /// <returns>False if the entry is not of a WinForm window.</returns>
    public static bool Playback(String journal)
    {
      IList<String> journalDatas = JournalParser.SplitWithDot(journal);
      if (!JournalParser.GetMethodName(journalDatas[0]).Equals("WinformWindow"))
      {
        return false;
      }

      String pathName = JournalParser.CombineWithDot(journalDatas, 0, journalDatas.Count - 2);
      Control control = WinformNamingHelper.ControlFromPathName(pathName);
      if (null == control)
      {
        return true;
      }
      WinformJournalControl journalControl = CreateJournalControl(control);
      if (null == journalControl)
      {
        JournalWriter.WriteFatalError("Can't find the Journal Control with name: {0}", pathName);
        return true;
      }

      String journalMethodName = JournalParser.GetMethodName(journalDatas[journalDatas.Count - 1]);
      IList<String> journalMethodParams = JournalParser.GetMethodParameters(journalDatas[journalDatas.Count - 1]);
      try
      {
        journalControl.WaitForPlaybackReady();
        journalControl.SetFocus();
        if (1 == journalMethodParams.Count && String.IsNullOrEmpty(journalMethodParams[0]))
        {
          ReflectionUtil.Invoke(journalControl, journalMethodName);
        }
        else
        {
          string[] parms = new string[journalMethodParams.Count];
          journalMethodParams.CopyTo(parms, 0);
          ReflectionUtil.Invoke(journalControl, journalMethodName, parms);
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteFatalError(ex.ToString());
      }
      return true;
    }
  }
}
