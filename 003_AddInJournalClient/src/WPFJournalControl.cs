using System.Linq;
using AddInJournalEngine;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Automation;
using System.Windows.Interop;
using System.Threading;


namespace AddInJournalClient
{
  public abstract class WPFJournalControl
  {
    private System.WeakReference m_wrControl = null;

    /// <summary>
    /// The method to add the event handlers to control.
    /// </summary>
    public abstract void AddEventHandlers();

    /// <summary>
    /// A method to handler the interception by delegate.
    /// </summary>
    private class RoutedEventHandlerThunk
    {
      private Type m_wpfJournalControlType;
      private String m_handlerName;

      internal RoutedEventHandlerThunk(Type wpfJournalControlType, String handlerName)
      {
        this.m_wpfJournalControlType = wpfJournalControlType;
        this.m_handlerName = handlerName;
      }

      internal void InvokeHandler(Object sender, RoutedEventArgs routedEventArgs)
      {
        Control control = sender as Control;

        // Get the root visual of Window or APIDockablePane.
        HwndSource hwndSource = PresentationSource.FromDependencyObject(control) as HwndSource;
        if (hwndSource == null)
        {
          return;
        }

        bool isPopupWindow = ("System.Windows.Controls.Primitives.PopupRoot" == hwndSource.RootVisual.ToString());
        Window window = hwndSource.RootVisual as Window;

        // It should be a Window from local or shared WPFWindow.LocalWindow or 
        // a member of APIDockablePane, in our case it is a WPFDockablePage.
        bool isOnWindow = isPopupWindow || (window != null) && (window.WindowStyle != WindowStyle.None) && window.IsVisible;
        bool isOnDockablePane = isOnWindow ? false : WindowUtil.IsWPFOnDockablePane(hwndSource.Handle);

        if ((isOnWindow || isOnDockablePane))
        {
          // Find the Journal control for the control who triggers the event.
          WPFJournalControl journalControl = WPFJournalManager.GetOrCreateJournalControl(control);
          if (journalControl != null)
          {
            // Double check that we get the correct journal control for our control.
            if (journalControl.GetType() == this.m_wpfJournalControlType)
            {
              ReflectionUtil.Invoke(journalControl, m_handlerName, new object[] { sender, routedEventArgs });
            }
          }
        }
      }
    }
    
    /// <summary>
    /// A method to add event handler.
    /// </summary>
    /// <param name="routedEvent">The adding handler to control.</param>
    /// <param name="methodName">The handler method to handle this event.</param>
    protected void AddEventHandler(RoutedEvent routedEvent, String methodName)
    {
      JournalControlAttribute jcaJournalControlAttribute = Attribute.GetCustomAttribute(this.GetType(), typeof(JournalControlAttribute)) as JournalControlAttribute;
      Type wpfControlType = jcaJournalControlAttribute.ControlType;
      RoutedEventHandlerThunk thunk = new RoutedEventHandlerThunk(this.GetType(), methodName);      
      Delegate handlerDelegate = Delegate.CreateDelegate(typeof(System.Windows.RoutedEventHandler), thunk, "InvokeHandler");
      WPFEventInstaller.RegisterClassHandler(wpfControlType, routedEvent, handlerDelegate);
    }

    /// <summary>
    /// Attach the RoutedEvent handler to specified ownerType classes rather than the class specified in JournalControlAttribute.
    /// </summary>
    protected void AddEventHandler(Type ownerType, RoutedEvent routedEvent, String methodName)
    {
      RoutedEventHandlerThunk thunk = new RoutedEventHandlerThunk(this.GetType(), methodName);
      Delegate handlerDelegate = Delegate.CreateDelegate(typeof(System.Windows.RoutedEventHandler), thunk, "InvokeHandler");
      WPFEventInstaller.RegisterClassHandler(ownerType, routedEvent, handlerDelegate);
    }

    /// <summary>
    /// Record the method with arguments in journal file.
    /// </summary>
    /// <param name="method">Callback method.</param>
    /// <param name="args">Parameters for callback method.</param>
    protected void Record(String method, params Object[] args)
    {
      Record(this.WPFControl, method, args);
    }

    /// <summary>
    /// Record the method with arguments in journal file for the specified control.
    /// </summary>
    /// <param name="target">Controller of the method</param>
    /// <param name="method">Callback method</param>
    /// <param name="args">Parameters for callback method</param>
    protected void Record(Control target, String method, params Object[] args)
    {
      String journalingId = WPFNamingHelper.GetControlJournalingId(target);
      if (String.IsNullOrEmpty(journalingId))
      {
        return;
      }

      String pathName = WPFNamingHelper.PathNameFromControl(target);
      if (String.IsNullOrEmpty(pathName))
      {
        return;
      }

      String arguments = null;
      if (args != null && args.Length > 0)
      {
        // Do the encoding for the escape characters in arguments.
        for (int i = 0; i < args.Length - 1; ++i)
        {
          if (args[i] != null)
          {
            arguments += JournalParser.Encode(args[i].ToString());
          }
          arguments += ",";
        }
        
        // The last argument does not appended with ","
        if (args[args.Length - 1] != null)
        {
          arguments += JournalParser.Encode(args[args.Length - 1].ToString());
        }
      }
      
      // Get the full Journal Command line with method name and parameter list.
      JournalWriter.WriteAddInEvent("{0}.{1}({2})", pathName, method, arguments);
    }

    /// <summary>
    /// Get the native UI control (for our case: System.Windows.Controls.xxx), which can be used to Set focus, to visible, to hide, etc.
    /// </summary>
    public Control WPFControl 
    {
      get
      {
        if (m_wrControl == null || !m_wrControl.IsAlive)
        {
          JournalWriter.WriteFatalError("WPFControl is null and might be garbage collected.");
          return null;
        }
      
        return m_wrControl.Target as Control;
      }
      internal set
      {        
        m_wrControl = new WeakReference(value);
      }
    }

    /// <summary>
    /// To extend the native WPF controls from System.Windows.Controls.xxx.
    /// </summary>
    /// <typeparam name="T">A derived class of System.Windows.Controls.Control.</typeparam>
    /// <returns>The control to be transformed.</returns>
    public T Get<T>()
      where T : Control
    {
      return (T)WPFControl;
    }

    /// <summary>
    /// Check whether the UI control with all child controls is focused or not.
    /// </summary>
    /// <param name="includeChildren">Indicate weather include the Children in the check process.</param>
    /// <returns>Ture if yes, false if no.</returns>
    public bool IsControlFocused(bool includeChildren = false)
    {
      if (includeChildren)
      {
        return WPFControl.IsFocused || WPFControl.IsKeyboardFocused || WPFControl.IsKeyboardFocusWithin || WPFControl.IsMouseCaptured || WPFControl.IsMouseCaptureWithin || WPFControl.IsMouseDirectlyOver || WPFControl.IsMouseOver;
      }
      else
      {
        return WPFControl.IsFocused || WPFControl.IsKeyboardFocused || WPFControl.IsMouseCaptured || WPFControl.IsMouseDirectlyOver;
      }
    }

    /// <summary>
    /// Waits for the control to be visible and enabled before attempting to play it back.
    /// </summary>
    internal void WaitForPlaybackReady()
    {
      //The time out is equal 2 seconds currently and can be changed accordingly.
      for (int i = 0; i < 100; ++i)
      {
        if (this.WPFControl.IsVisible && this.WPFControl.IsEnabled)
        {
          break;
        }

        // In case the CommandManager isn't raising the Requery event, we'll do it manually.
        CommandManager.InvalidateRequerySuggested();

        // Pump a message.
        System.Windows.Forms.Application.DoEvents();

        Thread.Sleep(20);
      }

      if (!this.WPFControl.IsVisible || !this.WPFControl.IsEnabled)
      {
        JournalWriter.WriteFatalError("WPF control:{0} is invisible or disable.", this.WPFControl.Name);
      }
    }
  }
}
