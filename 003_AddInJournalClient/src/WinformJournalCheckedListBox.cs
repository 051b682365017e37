using System;
using System.Windows.Forms;
using AddInJournalEngine;

namespace AddInJournalClient
{
  class WinformJournalCheckedListBox : WinformJournalControl
  {
    /// <summary>
    ///  Add event handlers on Check List control.
    /// </summary>
    public override void AddEventHandlers()
    {
      AddEventHandler("SelectedIndexChanged", "OnSelectedIndexChanged");
      AddEventHandler("ItemCheck", "OnItemCheck");
    }

    /// <summary>
    /// Invokes when check list box SelectedIndexChanged event occurs.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">EventArgs instance.</param>
    public void OnSelectedIndexChanged(Object sender, EventArgs e)
    {
      try
      {
        if (IsControlFocused())
        {
          CheckedListBox list = Get<CheckedListBox>();
          // Index of selected item may be -1 on unfocus.
          Record("SelectItem", list.SelectedIndex, list.GetItemText(list.SelectedItem));
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Invokes when check list box ItemCheck event occurs.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">EventArgs instance.</param>
    public void OnItemCheck(Object sender, ItemCheckEventArgs e)
    {
      try
      {
        if (IsControlFocused())
        {
          CheckedListBox list = Get<CheckedListBox>();
          // Index of selected item may be -1 on unfocus.
          Record("CheckItem", e.Index, list.GetItemText(list.Items[e.Index]), e.NewValue);
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back SelectionChanged event.
    /// </summary>
    /// <param name="index">Index of the selected item.</param>
    /// <param name="text">Text of the selected item.</param>
    private void SelectItem(String index, String text)
    {
      int i = Convert.ToInt32(index);
      CheckedListBox list = Get<CheckedListBox>();
      if (i == -1)
      {
        list.SelectedIndex = -1;
        return;
      }
      String text2 = list.GetItemText(list.Items[i]);
      if (text2.Equals(text))
      {
        list.SelectedIndex = i;
      }
      else
      {
        JournalWriter.WriteFatalError(@"Text of selection not match [{0}] != [{1}]", text2, text);
      }
    }

    /// <summary>
    /// Play back CheckedChanged event.
    /// </summary>
    /// <param name="index">Index of the checked item.</param>
    /// <param name="text">Text of the checked item.</param>
    /// <param name="state">The new check state.</param>
    private void CheckItem(String index, String text, String state)
    {
      CheckState value = (CheckState)Enum.Parse(typeof(CheckState), state);
      int i = int.Parse(index);
      CheckedListBox list = Get<CheckedListBox>();
      String text2 = list.GetItemText(list.Items[i]);
      if (text2.Equals(text))
      {
        list.SetItemCheckState(i, value);
      }
      else
      {
        JournalWriter.WriteFatalError(@"Text of Checked Item not match [{0}] != [{1}]", text2, text);
      }
    }
  }
}
