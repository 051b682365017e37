/*
 * Dialog shell for sorting rules: OK saves through the view model's SaveDataCommand, then closes
 * with a true DialogResult.
 */
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.WPFFramework;

namespace BIM.Numbering.UI.Sorting
{
    public partial class ReinfSortingRulesWindow : ChildWindow
    {
        public ReinfSortingRulesWindow(IReinfSortingRulesViewModel viewModel)
        {
            // Assigned before InitializeComponent, so the bindings created there find the view
            // model at once.
            base.DataContext = viewModel;
            InitializeComponent();
        }

        private void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            var viewModel = base.DataContext as IReinfSortingRulesViewModel;
            if (viewModel != null)
            {
                viewModel.SaveDataCommand.Execute(null);
            }

            // Set even if the DataContext is not the expected view model, in which case nothing is
            // saved.
            DialogResult = true;
            Close();
        }
    }
}
