using System;
using System.Windows.Forms;

namespace AddInJournalClient
{
  class WinformJournalCheckBox : WinformJournalControl
  {
    /// <summary>
    /// Whether the current change has already been recorded by the CheckedChanged handler.
    /// </summary>
    private Boolean m_isRecorded = false;

    /// <summary>
    /// Add event handlers on check box control.
    /// </summary>
    public override void AddEventHandlers()
    {
      AddEventHandler("CheckedChanged", "OnCheckedChanged");
      AddEventHandler("CheckStateChanged", "OnCheckStateChanged");
    }
    
    /// <summary>
    /// Invokes when check box event occurs.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">EventArgs instance.</param>
    public void OnCheckedChanged(Object sender, EventArgs e)
    {
      try
      {
        if (IsControlFocused())
        {
            // Dump event data.
            Record("Check", this.Get<CheckBox>().CheckState);
            m_isRecorded = true;
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Invokes when the check box CheckStateChanged event occurs.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">EventArgs instance.</param>
    public void OnCheckStateChanged(Object sender, EventArgs e)
    {
      try
      {
        if (IsControlFocused())
        {
            if (!m_isRecorded)
            {
                // Dump event data.
                Record("Check", this.Get<CheckBox>().CheckState);
            }
            else
            {
                m_isRecorded = false;
            }
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back CheckedChanged event.
    /// </summary>
    /// <param name="checkState">The recorded check state.</param>
    private void Check(string checkState)
    {
      CheckState state = (CheckState)Enum.Parse(typeof(CheckState), checkState);
      Get<CheckBox>().CheckState = state;
    }

  }
}
