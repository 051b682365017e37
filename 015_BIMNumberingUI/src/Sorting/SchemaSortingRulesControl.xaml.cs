/*
 * Code-behind that copies the two list boxes' multiple selections into the view model and turns a
 * double-click on a label into a button press. Each selection handler clears the view model's
 * collection and adds the list's current SelectedItems, so the collection is an exact copy of the
 * visible selection after every change. The double-click handler looks through the label's
 * DockPanel content for an enabled button and runs that button's command.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BIM.Numbering.UI.Sorting
{
    public partial class SchemaSortingRulesControl : UserControl
    {
        public SchemaSortingRulesControl ()
        {
            this.InitializeComponent();
        }

        private void OnSortingRulesListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = this.DataContext as ISchemaSortingRulesViewModel;
            if (viewModel != null)
            {
                viewModel.SelectedSortingFields.Clear();
                foreach (Object item in this.SortingRulesList.SelectedItems)
                {
                    // Items are cast directly, so this list must only contain
                    // ParameterSortingField objects.
                    viewModel.SelectedSortingFields.Add((ParameterSortingField)item);
                }
            }
        }

        private void OnAvailableFieldsListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = this.DataContext as ISchemaSortingRulesViewModel;
            if (viewModel != null)
            {
                viewModel.SelectedAvailableFields.Clear();
                foreach (Object item in this.AvailableFieldsList.SelectedItems)
                {
                    // Same rule as the sorting list: every item must be a ParameterSortingField.
                    viewModel.SelectedAvailableFields.Add((ParameterSortingField)item);
                }
            }
        }

        private void OnLabelMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Label label = sender as Label;
            if (label != null)
            {
                DockPanel panel = label.Content as DockPanel;
                if (panel != null)
                {
                    foreach (UIElement element in panel.Children)
                    {
                        Button button = element as Button;
                        // Disabled buttons are skipped, so a double-click never runs a command the
                        // UI has disabled.
                        if (button != null && button.IsEnabled)
                        {
                            button.Command.Execute(button.CommandParameter);
                            // Only the first enabled button in the panel's child order is run.
                            break;
                        }
                    }
                }
            }
        }
    }
}
