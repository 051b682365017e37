using System;
using System.Windows.Forms;

namespace AddInJournalClient
{
  class WinformJournalButton : WinformJournalControl
  {
    /// <summary>
    /// Add event handlers on WinForm Button control.
    /// </summary>
    public override void AddEventHandlers()
    {
      AddEventHandler("Click", "OnClick");
    }

    /// <summary>
    /// Invokes when a Button event occurs.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">event data</param>
    public void OnClick(Object sender, EventArgs e)
    {
      try
      {
        if (IsControlFocused())
        {
          // Dump event data.
          Record("Click");
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play Button event in replay mode.
    /// </summary>
    public void Click()
    {
      Get<Button>().PerformClick();
    }
  }
}
