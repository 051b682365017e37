using System.Collections.ObjectModel;
using System.Windows.Input;
using Autodesk.Revit.WPFFramework;

namespace BIM.Numbering.UI.Partitioning
{
    public interface IReinfPartitionsViewModel : IViewModel
    {
        /// <summary>
        /// Returns a list with all reinforcement partitions in the currently active document.
        /// </summary>
        ObservableCollection<ReinforcementPartition> Partitions { get; }

        /// <summary>
        /// Gets or sets the new minimum number of digits.
        /// </summary>
        int NewMinimumNumberOfDigits { get; set; }

        /// <summary>
        /// The text used for filtering reinforcement partitions.
        /// </summary>
        string SearchFilter { get; set; }

        /// <summary>
        /// Returns true if the reinforcement partitions in the document have free numbers between their ranges.
        /// </summary>
        bool HasGaps { get; }

        /// <summary>
        /// Check whether to close or open partition spaces upon save.
        /// </summary>
        bool? IsClosingAllGaps { get; set; }

        /// <summary>
        /// Command for clearing the SearchFilter.
        /// </summary>
        ICommand ClearSearchStringCommand { get; }

        /// <summary>
        /// Loads the reinforcement partitions from the model into the Partitions collection.
        /// </summary>
        void Load();

        /// <summary>
        /// Saves the changes made to the reinforcement partitions to the Revit model.
        /// </summary>
        bool Save();
    }
}
