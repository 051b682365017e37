using System;
using AddInJournalClient;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;


// Datagrid cell record and replay control.

namespace AddInJournalClient
{
  [JournalControlAttribute(typeof(DataGridCell))]
  public class WPFDataGridControl : WPFJournalControl
  {
    public override void AddEventHandlers()
    {
      base.AddEventHandler(DataGridCell.UnselectedEvent, "OnUnselected");
    }
    // will call this method on the Journal Window thread.
    public void OnUnselected(object sender, RoutedEventArgs e)
    {
      try
      {
        var dataGridCell = base.Get<DataGridCell>();
        var method = typeof(DataGridCell).GetMethod("GetPlainText", BindingFlags.NonPublic | BindingFlags.Instance);
        object text = method.Invoke(dataGridCell, null);
        if (String.IsNullOrEmpty((string)text))
        {
          text = Convert.ToString(0);
        }
        base.Record("SetCellValue", new string[] { (string)text });
      }
      catch (Exception ex)
      {
        // Write the stack trace to the Journal.
        JournalWriter.WriteComment(ex.ToString(), new object[0]);
      }
    }

    // Will call this method on the Replay thread.
    public void SetCellValue(params string[] items)
    {
      // Should be just one item.
      if (items.Length > 0)
      {
        DataGridCell dataGridCell = base.Get<DataGridCell>();
        TextBlock textBlock = dataGridCell.Content as TextBlock;
        textBlock.Text = Convert.ToString(items[0]);
        // have to update the binding since we set the .Text explicitly
        System.Windows.Data.BindingExpression binding = textBlock.GetBindingExpression(TextBlock.TextProperty);
        binding.UpdateSource();
      }
    }
  }
}
