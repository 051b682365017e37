using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AddInJournalClient
{
  [JournalControl(typeof(ComboBox))]
  class WPFJournalComboBox : WPFJournalControl
  {
    public override void AddEventHandlers()
    {
      AddEventHandler(Selector.SelectionChangedEvent, "OnSelectionChanged");
    }

    /// <summary>
    /// Invokes when the selection changes; a change bubbling up from an inner selector is not this one's.
    /// </summary>
    public void OnSelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
      try
      {
        if (e.OriginalSource == sender && IsControlFocused(true))
        {
          Record("SelectItem", Get<ComboBox>().SelectedIndex);
        }
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back the selection.
    /// </summary>
    public void SelectItem(String index)
    {
      Get<ComboBox>().SelectedIndex = Convert.ToInt32(index);
    }
  }
}
