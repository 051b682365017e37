using System;
using System.Windows.Forms;
using AddInJournalEngine;

namespace AddInJournalClient
{
  class WinformJournalComboBox : WinformJournalControl
  {
    /// <summary>
    /// Add event handler on WinForm ComboBox control.
    /// </summary>
    public override void AddEventHandlers()
    {
      AddEventHandler("SelectedIndexChanged", "OnSelectedIndexChanged");
      AddEventHandler("TextUpdate", "OnTextUpdate");
    }

    /// <summary>
    /// Invokes when a ComboBox event occurs.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">event data</param>
    private void OnSelectedIndexChanged(Object sender, EventArgs e)
    {
      try
      {
        if (IsControlFocused())
        {
          ComboBox comboBox = Get<ComboBox>();
          // Index of selected item may be -1 on unfocus.
          Record("SelectItem", comboBox.SelectedIndex, comboBox.Text);
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back SelectedIndexChanged event.
    /// </summary>
    /// <param name="index">Index of the selected item.</param>
    /// <param name="text">Text of the selected item.</param>
    private void SelectItem(String index, String text)
    {
      int i = Convert.ToInt32(index);
      ComboBox box = Get<ComboBox>();
      if (i < 0)
      {
        box.SelectedIndex = -1;
        return;
      }
      String text2 = box.GetItemText(box.Items[i]);
      if (text2.Equals(text))
      {
        box.SelectedIndex = i;
      }
      else
      {
        JournalWriter.WriteFatalError(@"Text of Selection not match [{0}] != [{1}]", text2, text);
      }
    }

    /// <summary>
    /// Invokes when combobox text is typed.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">EventArgs instance.</param>
    private void OnTextUpdate(Object sender, EventArgs e)
    {
      try
      {
        if (IsControlFocused())
        {
          Record("UpdateText", (sender as ComboBox).Text);
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Update combobox text.
    /// </summary>
    /// <param name="text">The text to set.</param>
    private void UpdateText(String text)
    {
      this.Get<ComboBox>().Text = text;
    }
  }
}
