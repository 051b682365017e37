using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AddInJournalClient
{
  [JournalControl(typeof(TreeViewItem))]
  class WPFJournalTreeView : WPFJournalControl
  {
    /// <summary>
    /// Whether the handler is installed: the manager registers this class for both TreeView and TreeViewItem.
    /// </summary>
    private static bool s_alreadyHooked = false;

    public override void AddEventHandlers()
    {
      if (!s_alreadyHooked)
      {
        s_alreadyHooked = true;
        AddEventHandler(TreeViewItem.SelectedEvent, "OnSelected");
      }
    }

    /// <summary>
    /// Invokes when a tree item is selected; records the item indices from the tree down to it.
    /// </summary>
    public void OnSelected(Object sender, RoutedEventArgs e)
    {
      try
      {
        if (e.OriginalSource != sender || !IsControlFocused(true))
        {
          return;
        }
        ItemsControl item = Get<TreeViewItem>();
        System.Collections.Generic.List<Object> indices = new System.Collections.Generic.List<Object>();
        while (!(item is TreeView))
        {
          ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(item);
          indices.Insert(0, parent.ItemContainerGenerator.IndexFromContainer(item));
          item = parent;
        }
        Record((TreeView)item, "SelectItem", indices.ToArray());
      }
      catch (Exception ex)
      {
        JournalWriter.WriteComment(ex.ToString());
      }
    }

    /// <summary>
    /// Play back the selection: expand the tree down to the recorded item and select it.
    /// </summary>
    public void SelectItem(params String[] indices)
    {
      ItemsControl parent = Get<TreeView>();
      TreeViewItem item = null;
      foreach (String index in indices)
      {
        parent.UpdateLayout();
        item = (TreeViewItem)parent.ItemContainerGenerator.ContainerFromIndex(Convert.ToInt32(index));
        item.IsExpanded = true;
        parent = item;
      }
      item.IsSelected = true;
    }
  }
}
