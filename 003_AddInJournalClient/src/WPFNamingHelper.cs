using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Interop;
using AddInJournalEngine;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace AddInJournalClient
{
  /// <summary>
  /// The helper class to build and parse the PathName for WPF controls.
  /// </summary>
  class WPFNamingHelper
  {
    /// <summary>
    /// Get the Control class name string for the journal entry.
    /// </summary>
    /// <param name="wpfControlType">The type of WPF control (inherited from System.Windows.Controls.Control.</param>
    /// <returns>The control type name used to write control entry in journal and play it back.</returns>
    public static String GetControlClass(Type wpfControlType)
    {
      String typeName = wpfControlType.Name;
      if (typeof(Window).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfWindow";
      }
      else if (typeof(Button).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfButton";
      }
      else if (typeof(ComboBox).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfComboBox";
      }
      else if (typeof(RadioButton).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfRadioButton";
      }
      else if (typeof(TextBox).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfTextBox";
      }
      else if (typeof(CheckBox).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfCheckBox";
      }
      else if (typeof(TreeView).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfTreeView";
      }
      else if (typeof(ListBox).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfListBox";
      }
      else if (typeof(ListView).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfListView";
      }
      else if (typeof(Menu).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfMenu";
      }
      else if (typeof(ToolBar).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfToolBar";
      }
      else if (typeof(TabControl).IsAssignableFrom(wpfControlType))
      {
        typeName = "WpfTabControl";
      }
      else
      {
        // The last default format.
        typeName = "Wpf" + typeName;
      }

      return typeName;
    }

    /// <summary>
    /// Get the Control ID used in the journal entry.
    /// </summary>
    /// <param name="control">The specified WPF control.</param>
    /// <returns>The control id used to write control entry in journal and play it back.</returns>
    public static String GetControlJournalingId(Control control)
    {
      //In WPF, Control.Name and AutomationProperties.AutomationId are two potential IDs we can use to identify
      //a control. The AutomationId is used first, falling back to Name.
      String id = AutomationProperties.GetAutomationId(control);
      if (String.IsNullOrEmpty(id))
      {
        id = control.Name;
      }
      return id;
    }

    /// <summary>
    /// Get the PathName for the control without parameters.
    /// </summary>
    /// <param name="control">WPF control object.</param>
    /// <returns>The String key (path and name) for the WPF control for quick indexing.</returns>
    public static String PathNameFromControl(Control control)
    {
      HwndSource hwndSource = PresentationSource.FromVisual(control) as HwndSource;

      // It should be a Window from local or shared WPFWindow.LocalWindow.
      Window window = hwndSource.RootVisual as Window;

      // Different code branches for Window and APIDockablePane because Window has no ownership,
      // while DockablePane does.
      bool isOnWindow = (window != null) && (window.WindowStyle != WindowStyle.None) && window.IsVisible;
      if (isOnWindow)
      {
        if (control != window) // eg. "WpfWindow(Name,Title).WpfCanvas(0,12)"
        {
          // The PathName with 2 parts, eg. "WpfWindow(Name,Title).WpfCanvas(0,12)"
          return String.Format("{0}({1},{2}).{3}({4},{5})",
            GetControlClass(window.GetType()),
            window.Name,
            JournalParser.Encode(window.Title),
            GetControlClass(control.GetType()),
            0,
            JournalParser.Encode(GetControlJournalingId(control)));
        }
        else // eg. "WpfWindow(Name,Title)"
        {
          return String.Format("{0}({1},{2})", GetControlClass(window.GetType()), window.Name, JournalParser.Encode(window.Title));
        }
      }
      else
      {
        // The PathName with 2 parts anyway, eg. "ApiDockablePane(Id,Content).WpfUserControl(0,12)"
        // For DockablePage case, we only need to return APIDockablePane(Id,Content) as namespace of the WPF UserControl
        String wpfUserControlContent = null;
        IntPtr intPtr = WindowUtil.GetWPFDockablePane(hwndSource.Handle, out wpfUserControlContent);
        if (IntPtr.Zero != intPtr)
        {
          return String.Format("{0}({1},{2}).{3}({4},{5})",
            "ApiDockablePane",
            JournalParser.Encode(wpfUserControlContent), JournalParser.Encode(hwndSource.RootVisual.GetType().FullName),
            GetControlClass(control.GetType()),
            0,
            JournalParser.Encode(GetControlJournalingId(control)));
        }
        else
        {
          JournalWriter.WriteFatalError("Method PathNameFromControl: the control is neither hosted on Window nor APIDockablePane.");
          return String.Empty;
        }
      }
    }

    /// <summary>
    /// Find the control members inside the WPF Window.
    /// </summary>
    /// <param name="parent">The specified WPF Window host.</param>
    /// <param name="id">The ID of control.</param>
    /// <returns>The control inside the WPF Host or NULL if not found.</returns>
    private static System.Windows.DependencyObject FindControl(Object parent, String id)
    {
      Control control;
      if (parent is Control)
      {
        control = (Control)parent;
        if (String.Equals(WPFNamingHelper.GetControlJournalingId(control), id))
        {
          return control;
        }
      }

      if (parent is DependencyObject)
      {
        foreach (Object child in LogicalTreeHelper.GetChildren((DependencyObject)parent))
        {
          DependencyObject child2 = FindControl(child, id);
          if (child2 != null)
          {
            return child2;
          }
        }
      }

      if (parent is Visual || parent is Visual3D)
      {
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount((DependencyObject)parent); ++i)
        {
          DependencyObject child = FindControl(VisualTreeHelper.GetChild((DependencyObject)parent, i), id);
          if (child != null)
          {
            return child;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Get the WPF control specified by control's PathName.
    /// </summary>
    /// <param name="pathName">The specified PathName.</param>
    /// <returns>The WPF Control's instance or NULL if not found.</returns>
    public static Control ControlFromPathName(String pathName)
    {
      try
      {
        IList<String> pathNames = JournalParser.SplitWithDot(pathName);
        String hostClass = JournalParser.GetMethodName(pathNames[0]);

        IList<String> componentsOfHostClass = JournalParser.GetMethodParameters(pathNames[0]);
        String name = componentsOfHostClass[0];
        String wpfWindowTitleOrContent = componentsOfHostClass[1];
        name = JournalParser.Decode(name);

        // Find the WPF Window from its title or Revit IDockablePane with Guid
        IntPtr hwnd = IntPtr.Zero;
        ThreadWindows threadWindows = new ThreadWindows();
        if (hostClass.Equals("WpfWindow"))
        {
          hwnd = threadWindows.FindWPFWindow(name);
        }
        else if (hostClass.Equals("ApiDockablePane"))
        {
          hwnd = threadWindows.FindWPFHostOnApiDockablePane(name);
        }

        if (IntPtr.Zero == hwnd)
        {
          JournalWriter.WriteFatalError(@"Can't find WPF Host (Hwnd) with name:" + name);
          return null;
        }

        HwndSource hs = HwndSource.FromHwnd(hwnd);
        DependencyObject wpfWindow = hs.RootVisual;

        if (2 == pathNames.Count)
        {
          // Get the target WPF UserControl
          IList<String> componentsOfWPFUserControl = JournalParser.GetMethodParameters(pathNames[1]);
          String classOfWPFUserControl = componentsOfWPFUserControl[0];
          String idOfWPFUserControl = componentsOfWPFUserControl[1];

          DependencyObject control = FindControl(wpfWindow, idOfWPFUserControl);

          if (control == null)
          {
            JournalWriter.WriteFatalError(@"Can't find WPF Control with id:" + idOfWPFUserControl);
            return null;
          }

          String wpfControlClass = JournalParser.GetMethodName(pathNames[1]);
          String recordedWPFClassName = WPFNamingHelper.GetControlClass(control.GetType());

          if (!wpfControlClass.Equals(recordedWPFClassName))
          {
            JournalWriter.WriteFYI(@"Get a control with mismatched type:" + recordedWPFClassName);
          }

          return (Control)control;
        }
        else
        {
          return wpfWindow as Window;
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteFatalError(ex.ToString());
        return null;
      }
    }
  }
}
