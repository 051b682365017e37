using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AddInJournalClient
{
  [JournalControl(typeof(CheckBox))]
  class WPFJournalCheckBox : WPFJournalControl
  {
    public override void AddEventHandlers()
    {
      AddEventHandler(ToggleButton.CheckedEvent, "OnCheckChanged");
      AddEventHandler(ToggleButton.UncheckedEvent, "OnCheckChanged");
    }

    /// <summary>
    /// Invokes when the check box is checked or unchecked.
    /// </summary>
    public void OnCheckChanged(Object sender, RoutedEventArgs e)
    {
      try
      {
        if (IsControlFocused(true))
        {
          Record("Check", Get<CheckBox>().IsChecked);
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back the recorded check state.
    /// </summary>
    public void Check(String isChecked)
    {
      Get<CheckBox>().IsChecked = Boolean.Parse(isChecked);
    }
  }
}
