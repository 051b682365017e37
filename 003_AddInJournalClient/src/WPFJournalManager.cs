using System.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using AddInJournalEngine;

namespace AddInJournalClient
{
  /// <summary>
  /// The journaling WPF helper class to manage a global WPF control type 
  /// vs other aspects of journaling WPF control type map.
  /// </summary>
  internal class WPFJournalManager
  {
    /// <summary>
    /// The global map for the WPF native control types vs journaling WPF control types.
    /// </summary>
    private static IDictionary<Type, Type> JournalControlTypesMap = new Dictionary<Type, Type>();

    /// <summary>
    /// Register the control type and its coresponding Journal control into journal control manager.
    /// </summary>
    /// <param name="control">WPF native control.</param>
    /// <param name="journalControl">Journal control corresponding to the native WPF control.</param>
    public static void Register(Type control, Type journalControl)
    {
      // There is a one-to-one relationship between a control type and it's journalling control type.
      // The reason we track the ones we create is because we need to append Event Handlers only once to them.
      if (JournalControlTypesMap.ContainsKey(control))
      {
        JournalControlTypesMap[control] = journalControl;
      }
      else
      {
        JournalControlTypesMap.Add(control, journalControl);
      }
    }

    private class WeakReferenceComparer : IEqualityComparer<WeakReference>
    {
      public bool Equals(WeakReference x, WeakReference y)
      {
        if (System.Object.ReferenceEquals(x, y))
        {
          return true;
        }

        if (!x.IsAlive || !y.IsAlive)
        {
          return false;
        }

        return Object.ReferenceEquals(x.Target, y.Target);
      }

      public int GetHashCode(WeakReference obj)
      {
        if (obj.IsAlive)
        {
          return obj.Target.GetHashCode();
        }
        else
        {
          return 0;
        }
      }
    }

    /// <summary>
    /// The global map for the WPF native controls vs journaling WPF controls.
    /// </summary>
    static private IDictionary<WeakReference, WPFJournalControl> JournalControlsMap = new Dictionary<WeakReference, WPFJournalControl>(new WeakReferenceComparer());

    private static bool s_alreadyHooked = false;

    /// <summary>
    /// Register the supported WPF control types with their journal control types.
    /// </summary>
    static WPFJournalManager()
    {
      Register(typeof(Button), typeof(WPFJournalButton));
      Register(typeof(CheckBox), typeof(WPFJournalCheckBox));
      Register(typeof(ComboBox), typeof(WPFJournalComboBox));
      Register(typeof(RadioButton), typeof(WPFJournalRadioButton));
      Register(typeof(TabControl), typeof(WPFJournalTabControl));
      Register(typeof(TextBox), typeof(WPFJournalTextBox));
      Register(typeof(Label), typeof(WPFJournalLabel));
      Register(typeof(TreeView), typeof(WPFJournalTreeView));
      Register(typeof(TreeViewItem), typeof(WPFJournalTreeView));
      Register(typeof(ListBox), typeof(WPFJournalListBox));
      Register(typeof(Window), typeof(WPFJournalWindow));
    }

    /// <summary>
    /// A method installs the event handlers for our control.
    /// </summary>
    private static void AddEventHandlers()
    {
      if (s_alreadyHooked)
      {
        return;
      }
      s_alreadyHooked = true;
      // Add event handlers for all our Journal controls.
      foreach (KeyValuePair<Type, Type> journalControlTypePair in JournalControlTypesMap)
      {
        // Only add the event handlers on non-window WPF control now.
        if (!typeof(Window).IsAssignableFrom(journalControlTypePair.Key))
        {
          // Instantiate WPFJournalControl only as a control holder to add event handlers.
          WPFJournalControl journalControl = Activator.CreateInstance(journalControlTypePair.Value) as WPFJournalControl;
          journalControl.AddEventHandlers();
        }
      }
    }

    /// <summary>
    /// Record the window event by its handle, which is used for Recordor mode only.
    /// </summary>
    /// <param name="hwnd">Specified window handle, only Window class is allowed.</param>
    /// <returns>
    /// Boolean value whether the Journal works for the Window or not.
    /// If any failure happens, return false.
    /// </returns>
    public static bool Record(IntPtr hwnd)
    {
      AddEventHandlers();

      HwndSource hwndSource = HwndSource.FromHwnd(hwnd);
      if (hwndSource == null)
      {
        return false;
      }

      Window window = hwndSource.RootVisual as Window;
      if (window == null)
      {
        return false;
      }

      // Instantiate WPFJournaWindow class directly.
      WPFJournalWindow windowJournalControl = new WPFJournalWindow();
      windowJournalControl.WPFControl = window;
      windowJournalControl.AddEventHandlers();

      return true;
    }

    /// <summary>
    /// Get or create a WPF journal control through WPF control.
    /// 
    /// First, it checks the map of created journal controls & native controls, 
    /// and returns the saved one if the control is created.
    /// Then, if not created before, we will find out its parent, which is a 
    /// subclass of System.Windows.Controls.Control, and get the type of its 
    /// coresponding journal control class.
    /// If not found, we will loop all its parent class to try to find out one in the global class map.
    /// If no, no journal control was created.
    /// </summary>
    /// <param name="control">System.Windows.Controls originated class control.</param>
    /// <returns>A journal control or null.</returns>
    public static WPFJournalControl GetOrCreateJournalControl(Control control)
    {
      WeakReference key = new WeakReference(control);
      if (JournalControlsMap.ContainsKey(key))
      {
        return JournalControlsMap[key];
      }

      Type journalControlType = null;
      Type type = control.GetType();

      // In most cases, our controls are just in the map.
      while (!(type.Equals(typeof(System.Windows.Controls.Control))))
      {
        if (JournalControlTypesMap.ContainsKey(type))
        {
          journalControlType = JournalControlTypesMap[type];
          break;
        }

        type = type.BaseType;
      }

      if (null == journalControlType)
      {
        return null;
      }
      
      // Remove those weak references which are no-longer alive.
      var keysToRemove = JournalControlsMap.Keys.Where(k => !k.IsAlive).ToList();
      foreach (WeakReference item in keysToRemove)
      {
        JournalControlsMap.Remove(item);
      }

      WPFJournalControl journalControl = Activator.CreateInstance(journalControlType) as WPFJournalControl;
      // It's going to contain reference to a WPF native control, and can easily leak here.
      // WeakReference will allow the contained PR control to be garbage collected.

      JournalControlsMap.Add(key, journalControl);
      journalControl.WPFControl = control;
      return journalControl;
    }

    /// <summary>
    /// Play back the WPF control related events by journal.
    /// WPF controls are attached into 2 places: 
    ///     1. WPFWindow.LocalWindow or any Window are designed for WPF UI.
    ///     2. APIDockablePane provided by Revit API, which replaces tranditional WinForm Dockable window.
    /// 
    /// Which should be get or play back from?
    ///     Both are host by Hwnd > System.Window.Interop.HwndSource
    /// 
    /// Since Control is Visual based, what's the QueryInterface as in original WinForm (Raw UIA)? VisualTreeWalker
    /// </summary>
    /// <param name="journal">A journal entry in the journal file.</param>
    /// <returns>
    /// Boolean value whether the Journal works for the Window or not.
    /// If any failure happens, return false.
    /// </returns>
    public static bool Playback(String journal)
    {
      IList<String> journalDatas = JournalParser.SplitWithDot(journal);
      String methodName = JournalParser.GetMethodName(journalDatas[0]);
      if (!methodName.Equals("WpfWindow") && !methodName.Equals("ApiDockablePane"))
      {
        return false;
      }

      // Only have one dot for WpfWindow or also in DockablePane context.
      String pathName = JournalParser.CombineWithDot(journalDatas, 0, journalDatas.Count - 2);

      Control control = WPFNamingHelper.ControlFromPathName(pathName);
      if (null == control)
      {
        JournalWriter.WriteFatalError("Can't find the control with name: {0}", pathName);
        return true;
      }
      WPFJournalControl journalControl = GetOrCreateJournalControl(control);
      if (null == journalControl)
      {
        JournalWriter.WriteFatalError("Can't find the Journal Control with name: {0}", pathName);
        return true;
      }

      String journalMethodName = JournalParser.GetMethodName(journalDatas[journalDatas.Count - 1]);
      IList<String> journalMethodParams = JournalParser.GetMethodParameters(journalDatas[journalDatas.Count - 1]);

      try
      {
        // Adding a wait for the control to be ready
        journalControl.WaitForPlaybackReady();

        // Sometimes WPF is not able to focus right away
        journalControl.WPFControl.Focus();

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
