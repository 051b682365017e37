using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AddInJournalClient
{
  [JournalControl(typeof(Window))]
  class WPFJournalWindow : WPFJournalControl
  {
    /// <summary>
    /// A window gets its handler per instance, when WPFJournalManager.Record hooks it.
    /// </summary>
    public override void AddEventHandlers()
    {
      Get<Window>().Closing += OnClosing;
    }

    /// <summary>
    /// Invokes when the window is closed by the user; a dialog whose result was set by its buttons
    /// was closed by a recorded click.
    /// </summary>
    public void OnClosing(Object sender, System.ComponentModel.CancelEventArgs e)
    {
      try
      {
        Window window = Get<Window>();
        if (!e.Cancel && window.DialogResult == null)
        {
          Record("Close");
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back the close.
    /// </summary>
    public void Close()
    {
      Get<Window>().Close();
    }
  }
}
