using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace AddInJournalClient
{
  /// <summary>
  /// The helper class to install the handlers of a journal control on the events of a WinForm control.
  /// </summary>
  public class WinformEventInstaller
  {
    private Control m_control;
    private List<KeyValuePair<EventInfo, Delegate>> m_handlers = new List<KeyValuePair<EventInfo, Delegate>>();

    public WinformEventInstaller(Control control)
    {
      m_control = control;
    }

    /// <summary>
    /// Add the method of the target as handler of the named event.
    /// </summary>
    /// <param name="eventName">Event of the WinForm control.</param>
    /// <param name="target">The journal control.</param>
    /// <param name="method">Handler method of the journal control.</param>
    public void AddEventHandler(String eventName, Object target, String method)
    {
      EventInfo eventInfo = m_control.GetType().GetEvent(eventName);
      MethodInfo methodInfo = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      Delegate handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, target, methodInfo);
      eventInfo.AddEventHandler(m_control, handler);
      m_handlers.Add(new KeyValuePair<EventInfo, Delegate>(eventInfo, handler));
    }

    /// <summary>
    /// Remove all handlers added by AddEventHandler.
    /// </summary>
    public void RemoveAllEventHandlers()
    {
      foreach (KeyValuePair<EventInfo, Delegate> handler in m_handlers)
      {
        handler.Key.RemoveEventHandler(m_control, handler.Value);
      }
      m_handlers.Clear();
    }
  }
}
