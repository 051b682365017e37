using System.Collections.ObjectModel;
using System.Windows.Input;

namespace BIM.Numbering.UI.Sorting
{
    public interface IReinfSortingRulesViewModel
    {
        /// <summary>
        /// Gets the list of SchemaSortingRulesViewModel.
        /// </summary>
        ObservableCollection<SchemaSortingRulesViewModel> SchemaRulesList { get; }

        /// <summary>
        /// Saves the data associated with SchemaRulesList to the Revit model.
        /// </summary>
        ICommand SaveDataCommand { get; }
    }
}
