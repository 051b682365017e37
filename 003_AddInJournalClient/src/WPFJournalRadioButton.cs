/*
 * Journals a WPF RadioButton. A Check entry with no arguments is recorded when the button becomes
 * checked while IsControlFocused(true) holds. Playback sets IsChecked to true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AddInJournalClient
{
  [JournalControl(typeof(RadioButton))]
  class WPFJournalRadioButton : WPFJournalControl
  {
    public override void AddEventHandlers()
    {
      AddEventHandler(ToggleButton.CheckedEvent, "OnChecked");
    }

    /// <summary>
    /// Invokes when the radio button is checked.
    /// </summary>
    public void OnChecked(Object sender, RoutedEventArgs e)
    {
      try
      {
        if (IsControlFocused(true))
        {
          Record("Check");
        }
      }
      catch (Exception ex)
      {
        // Errors go into the journal as comment lines, which are not played back.
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back the check.
    /// </summary>
    public void Check()
    {
      Get<RadioButton>().IsChecked = true;
    }
  }
}
