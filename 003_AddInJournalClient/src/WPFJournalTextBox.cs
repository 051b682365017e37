/*
 * Records each text change of a focused WPF TextBox as a SetText entry carrying the whole current
 * text, and plays such an entry back by assigning that text to the box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AddInJournalClient
{
  [JournalControl(typeof(TextBox))]
  class WPFJournalTextBox : WPFJournalControl
  {
    public override void AddEventHandlers()
    {
      AddEventHandler(TextBoxBase.TextChangedEvent, "OnTextChanged");
    }

    /// <summary>
    /// Invokes when the text is typed.
    /// </summary>
    public void OnTextChanged(Object sender, TextChangedEventArgs e)
    {
      try
      {
        if (IsControlFocused(true))
        {
          Record("SetText", Get<TextBox>().Text);
        }
      }
      catch (Exception ex)
      {
        // An exception while recording is caught and its text is passed to
        // JournalWriter.WriteComment, so it never leaves the WPF event handler.
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back the typed text.
    /// </summary>
    public void SetText(String text)
    {
      Get<TextBox>().Text = text;
    }
  }
}
