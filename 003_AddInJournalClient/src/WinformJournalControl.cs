using System;
using AddInJournalEngine;
using System.Windows.Forms;

namespace AddInJournalClient
{
  public abstract class WinformJournalControl
  {
    private WinformEventInstaller m_eventInstaller;

    /// <summary>
    /// Add all event handlers on its contained specified WinForm Control.
    /// </summary>
    public abstract void AddEventHandlers();

    internal void Initialize(Control control)
    {
      WinformControl = control;
    }

    protected WinformEventInstaller EventInstaller
    {
      get
      {
        if (m_eventInstaller == null)
        {
          m_eventInstaller = new WinformEventInstaller(WinformControl);
        }
        return m_eventInstaller;
      }
    }

    protected void AddEventHandler(String eventName, String method)
    {
      EventInstaller.AddEventHandler(eventName, this, method);
    }

    /// <summary>
    /// Removes all event handlers added via AddEventHandler.
    /// </summary>
    public virtual void RemoveEventHandlers()
    {
      EventInstaller.RemoveAllEventHandlers();
    }

    /// <summary>
    /// Invokes when control event occurs.
    /// </summary>
    /// <param name="control">The control on which event occurs.</param>
    /// <param name="method">Method given during AddEventHandler registration.</param>
    /// <param name="args">The specified event argument.</param>
    public void Record(Control control, String method, params Object[] args)
    {
      // Ignore controls that don't have proper names
      if (String.IsNullOrEmpty(control.Name))
      {
        return;
      }

      // Get user interface item name.
      String pathInfo = WinformNamingHelper.PathNameFromControl(control);
      
      // Dump journal with item name and method.
      String arguments = null;
      if (args != null && args.Length > 0)
      {
        for (int i = 0; i < args.Length - 1; ++i)
        {
          if (args[i] != null)
          {
            // Escape the arguments.
            arguments += JournalParser.Encode(args[i].ToString());
          }
          arguments += ",";
        }
        
        // The last argument does not append with ","
        if (args[args.Length - 1] != null)
        {
          arguments += JournalParser.Encode(args[args.Length - 1].ToString());
        }
      }
      JournalWriter.WriteAddInEvent("{0}.{1}({2})", pathInfo, method, arguments);
    }

    public void Record(String method, params Object[] args)
    {
      Record(WinformControl, method, args);
    }

    /// <summary>
    /// Native WinForm control.
    /// </summary>
    public System.Windows.Forms.Control WinformControl { get; private set; }

    public T Get<T>() where T : Control
    {
      return (T)WinformControl;
    }

    /// <summary>
    /// Whether the controls is focused.
    /// Will check if the currently focused control is a child of the
    /// provided control, including grandchildren and all control groups
    /// </summary>
    public bool IsControlFocused(bool includeChildren = true)
    {
      return IsControlFocused(WinformControl, includeChildren);
    }

    /// <summary>
    /// Whether the controls is focused.
    /// Will check if the currently focused control is a child of the
    /// provided control, including grandchildren and all control groups
    /// </summary>
    /// <param name="includeChildren">Check children or not, the default value is true.</param>
    /// <returns>Ture if it or its child is focused, otherwise return false.</returns>
    public bool IsControlFocused(Control control, bool includeChildren = true)
    {
      if (!includeChildren)
        return control.Focused;

      if (control.Focused)
        return true;

      foreach (Control child in control.Controls)
      {
        if (child.Focused)
          return true;
        else if (IsControlFocused(child, true))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Waits for the control to be visible and enabled before attempting to play it back.
    /// </summary>
    internal void WaitForPlaybackReady()
    {
      // Wait at most 2 seconds (20 * 100)
      for (int i = 0; i < 100 && (!this.WinformControl.Visible || !this.WinformControl.Enabled); i++)
      {
        // Pump a message.
        System.Windows.Forms.Application.DoEvents();
        System.Threading.Thread.Sleep(20);
      }

      if (!this.WinformControl.Visible || !this.WinformControl.Enabled)
      {
        JournalWriter.WriteFatalError("Winform control:{0} is invisible or disable.", this.WinformControl.Name);
      }
    }

    /// <summary>
    /// Sets the focus to itself.
    /// </summary>
    internal void SetFocus()
    {
      WinformControl.Focus();
    }
  }
}
