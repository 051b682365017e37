using System.Collections.ObjectModel;
using System.Windows.Input;

namespace BIM.Numbering.UI.Sorting
{
    public interface ISchemaSortingRulesViewModel
    {
        /// <summary>
        /// Gets the name of this schema.
        /// </summary>
        string SchemaName { get; }

        /// <summary>
        /// Gets a list of all fields that haven't been selected for use in sorting.
        /// </summary>
        ObservableCollection<ParameterSortingField> AvailableFields { get; }

        /// <summary>
        /// Gets a list of all currently selected fields in the AvailableFields list.
        /// </summary>
        ObservableCollection<ParameterSortingField> SelectedAvailableFields { get; }

        /// <summary>
        /// Gets a list of all fields that have been selected for use in sorting.
        /// </summary>
        ObservableCollection<ParameterSortingField> SortingFields { get; }

        /// <summary>
        /// Gets a list of all currently selected fields in the SortingFields list.
        /// </summary>
        ObservableCollection<ParameterSortingField> SelectedSortingFields { get; }

        /// <summary>
        /// Saves the data for SortingFields to the Revit model.
        /// </summary>
        ICommand SaveDataCommand { get; }

        /// <summary>
        /// Moves the list items from the SortingFields list up for higher prioritising.
        /// </summary>
        ICommand MoveSortingFieldsUpCommand { get; }

        /// <summary>
        /// Moves the list items from the SortingFields list down for lower prioritising.
        /// </summary>
        ICommand MoveSortingFieldsDownCommand { get; }

        /// <summary>
        /// Adds SelectedAvailableFields from AvailableFields to SortingFields.
        /// </summary>
        ICommand AddSortingFieldsCommand { get; }

        /// <summary>
        /// Removes selected fields from the SortingFields list and adds them back to AvailableFields.
        /// </summary>
        ICommand RemoveSortingFieldsCommand { get; }
    }
}
