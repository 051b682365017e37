/*
 * Edits the reinforcement partitions stored in a Revit document. Load reads them through the
 * serializer, sorts them by name into m_allPartitions, and subscribes to each one's change events.
 * Partitions holds the subset that matches SearchFilter; it is rebuilt from the full list whenever
 * the filter changes, so both lists share the same partition objects. The tri-state
 * IsClosingAllGaps and the IsDirty flag are recomputed from the partitions and from the digit
 * count. Save first runs AreAllRenamesPermitted and then CheckDuplicateNames, which may ask the
 * user to confirm. It then writes all partitions and the digit count in a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.WPFFramework;
using BIM.Numbering.UI.Properties;

namespace BIM.Numbering.UI.Partitioning
{
    /// <summary>
    /// View Model
    /// </summary>
    public class ReinfPartitionsViewModel : ViewModel, IReinfPartitionsViewModel
    {
        /// <summary>
        /// Revit document that Load reads from and Save writes to, inside its own transaction.
        /// </summary>
        private Document m_revitDocument;
        public ObservableCollection<ReinforcementPartition> Partitions
        {
            get { return (ObservableCollection<ReinforcementPartition>) GetValue(PartitionsProperty); }
            set { SetValue(PartitionsProperty, value); }
        }
        public static readonly DependencyProperty PartitionsProperty = DependencyProperty.Register(
            "Partitions", typeof (ObservableCollection<ReinforcementPartition>), typeof (ReinfPartitionsViewModel));

        /// <summary>
        /// Digit count read at the last Load; UpdateDirtyFlag compares it with
        /// NewMinimumNumberOfDigits to detect an edit.
        /// </summary>
        private int CurrentMinimumNumberOfDigits { get; set; }
        public int NewMinimumNumberOfDigits
        {
            get { return (int) GetValue( MinimumNumberOfDigitsProperty ); }
            set { SetValue( MinimumNumberOfDigitsProperty, value ); }
        }
        public static readonly DependencyProperty MinimumNumberOfDigitsProperty = DependencyProperty.Register(
            "NewMinimumNumberOfDigits", typeof (int), typeof (ReinfPartitionsViewModel));

        public string SearchFilter
        {
            get { return (string) GetValue(SearchFilterProperty); }
            set { SetValue(SearchFilterProperty, value); }
        }
        public static readonly DependencyProperty SearchFilterProperty = DependencyProperty.Register(
            "SearchFilter", typeof(string), typeof(ReinfPartitionsViewModel));

        public bool HasGaps
        {
            get { return (bool) GetValue(HasGapsProperty); }
            set { SetValue(HasGapsProperty, value); }
        }
        public static readonly DependencyProperty HasGapsProperty = DependencyProperty.Register(
            "HasGaps", typeof(bool), typeof(ReinfPartitionsViewModel));

        /// <summary>
        /// Null means mixed: some visible partitions with gaps are closing them and others are not.
        /// Setting true or false pushes that value to every visible partition that has gaps.
        /// </summary>
        public bool? IsClosingAllGaps
        {
            get { return (bool?) GetValue(IsClosingAllGapsProperty); }
            set { SetValue(IsClosingAllGapsProperty, value); }
        }
        public static readonly DependencyProperty IsClosingAllGapsProperty = DependencyProperty.Register(
            "IsClosingAllGaps", typeof(bool?), typeof(ReinfPartitionsViewModel));

        /// <summary>
        /// Unfiltered list of every partition; Save and the dirty check use this list, not the
        /// filtered Partitions.
        /// </summary>
        private List<ReinforcementPartition> m_allPartitions = new List<ReinforcementPartition>();
        public ICommand ClearSearchStringCommand { get; private set; }

        public ReinfPartitionsViewModel(Document revitDocument)
        {
            m_revitDocument = revitDocument;

            // Setting the filter to null goes through OnPropertyChanged, which refills Partitions
            // with every partition.
            ClearSearchStringCommand = new DelegateCommand(param => { SearchFilter = null; });

            Load();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // A new search changes which partitions are visible, so the tri-state is recomputed
            // from the new subset.
            if (e.Property == SearchFilterProperty)
            {
                Partitions = FilterPartitions(e.NewValue as string);
                UpdateIsClosingAllGaps();
            }

            // Null is the computed mixed state and has nothing to push down. Only visible
            // partitions with gaps are changed; partitions hidden by the filter keep their own
            // setting.
            if (e.Property == IsClosingAllGapsProperty && e.NewValue != null)
            {
                var doClose = (bool)e.NewValue;
                foreach (var partition in Partitions.Where( x=>x.HasGaps ))
                {
                    partition.IsClosingGaps = doClose;
                }
            }

            // Runs on every property change, including NewMinimumNumberOfDigits, so editing the
            // digit count alone can mark the view dirty.
            UpdateDirtyFlag();

            base.OnPropertyChanged(e);
        }

        /// <summary>
        /// Retrieve serialized list of numbering schemas from Document, and update the view
        /// </summary>
        public void Load()
        {
            IReinforcementPartitionSerializer reinforcementPartitionSerializer
                = new ReinforcementPartitionSerializer(m_revitDocument);

            // Cleared first so that a repeated Load, such as the one after Apply, does not add the
            // partitions twice.
            m_allPartitions.Clear();
            m_allPartitions.AddRange(
                reinforcementPartitionSerializer.DeserializePartitions()
                .OrderBy(x => x.Name) );
            foreach( var partition in m_allPartitions )
            {
                // Handlers are attached to the newly deserialized objects, so each Load wires up
                // the fresh set.
                partition.IsClosingGapsChanged += (sender, args) => UpdateIsClosingAllGaps();
                partition.IsDirtyChanged += (s, e) =>
                    {
                        UpdateDirtyFlag();
                    };
            }

            // Reapplies the current search, so the filter survives a reload.
            Partitions = FilterPartitions(SearchFilter);
            HasGaps = Partitions.Any(x => x.HasGaps);
            // Resetting to false also clears IsClosingGaps on every visible partition that has
            // gaps, through OnPropertyChanged.
            IsClosingAllGaps = false;

            // Both values are set to the stored one, so UpdateDirtyFlag sees no digit change until
            // the user edits it.
            CurrentMinimumNumberOfDigits = NewMinimumNumberOfDigits 
                = NumberingSchema.GetMinimumNumberOfDigits(m_revitDocument);
            // Set last because the assignments above run UpdateDirtyFlag through OnPropertyChanged
            // and could leave the flag set.
            IsDirty = false;
        }

        private void UpdateDirtyFlag()
        {
            // Checks every partition, including those hidden by the filter, so edits stay counted
            // while a search is active.
            IsDirty = m_allPartitions.Any(x=>x.IsDirty) || NewMinimumNumberOfDigits != CurrentMinimumNumberOfDigits;
        }

        private void UpdateIsClosingAllGaps()
        {
            // Only visible partitions count. With three gapped partitions, two closing gives null,
            // three gives true and none gives false. With no gapped partitions, HasGaps is false
            // and the result is false.
            var gaps = Partitions.Where( x=>x.HasGaps );
            HasGaps = gaps.Count() > 0;
            if( gaps.Any( x=>x.IsClosingGaps ) )
            {
                IsClosingAllGaps = gaps.Any(x => !x.IsClosingGaps)
                    ? default(bool?)
                    : true;
            }
            else
            {
                IsClosingAllGaps = false;
            }
        }

        /// <summary>
        /// Save the view
        /// </summary>
        public bool Save()
        {
            // Stays false if either check fails, if the user cancels the merge dialog, or if the
            // commit does not report Committed.
            bool result = false;
            if (AreAllRenamesPermitted() &&
                CheckDuplicateNames())
            {
                using (var t = new Transaction(m_revitDocument, Resources.String_ReinforcementNumbers))
                {
                    t.Start();

                    IReinforcementPartitionSerializer reinforcementPartitionSerializer
                        = new ReinforcementPartitionSerializer(m_revitDocument);
                    // The full list is serialized, so partitions hidden by the search are saved
                    // too.
                    reinforcementPartitionSerializer.SerializePartitions(
                        new ObservableCollection<ReinforcementPartition>(m_allPartitions));

                    NumberingSchema.SetMinimumNumberOfDigits(m_revitDocument, NewMinimumNumberOfDigits);

                    result = (TransactionStatus.Committed == t.Commit());
                }
            }

            return result;
        }

        #region Private Methods
        /// <summary>
        /// Filter out partitions we are interested in
        /// </summary>
        ///
        private ObservableCollection<ReinforcementPartition> FilterPartitions(string searchString)
        {
            // Null or empty search shows every partition.
            if (string.IsNullOrEmpty(searchString))
            {
                return new ObservableCollection<BIM.Numbering.UI.Partitioning.ReinforcementPartition>(m_allPartitions);
            }
            else
            {
                // Case-insensitive substring match by upper-casing both sides, so "ab" matches
                // "Slab".
                return new ObservableCollection<BIM.Numbering.UI.Partitioning.ReinforcementPartition>(
                    this.m_allPartitions.Where(x => (x.Name.ToUpper().Contains(this.SearchFilter.ToUpper()))));
            }
        }

        /// <summary>
        /// An empty name stands for the unassigned partition and is shown as a bracketed
        /// placeholder in dialog text.
        /// </summary>
        private static string FixUnassignedPartitionName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return string.Format("<{0}>", Resources.String_Unassigned);
            }

            return name;
        }

        /// <summary>
        /// Rejects a rename whose target is a name that another modified partition currently holds.
        /// For example, A→B while B→C is rejected because B is a key in updatedNameMap; a swap A↔B
        /// is rejected the same way. ToDictionary requires the current names of the modified
        /// partitions to be distinct.
        /// </summary>
        private bool AreAllRenamesPermitted()
        {
            // This list of modified nodes contains all rows that have change, NewName != Name
            var modifiedNodes = m_allPartitions.Where( x=>x.Name != x.NewName.Trim() );

            // build a dictionary where key = Name and value = NewName, prior to renaming
            var updatedNameMap = modifiedNodes.ToDictionary(x => x.Name, x => x.NewName.Trim());

            // Go through the list of updated nodes and check to see if the renamed nodes refers to an existing node that won't change.
            bool hasIllegalRename = false;
            string expandedErrorMessage = Resources.String_IllegalPartitionRename_Expanded + Environment.NewLine;
            // Tracks names already reported so that a pair is listed once. For a swap A→B, B→A:
            // the first pass adds A and B, and the second pass finds B and skips the text but
            // still flags the rename.
            var modifiedNames = new HashSet<string>();
            foreach (ReinforcementPartition node in modifiedNodes)
            {
                string newName = node.NewName.Trim();
                if (updatedNameMap.ContainsKey(newName))
                {
                    // we've found an illegal rename
                    if (!modifiedNames.Contains(node.Name))
                    {
                        modifiedNames.Add(node.Name);
                        modifiedNames.Add(newName);
                        // The pair format receives, in order: the old name, the new name, the new
                        // name again, and the name that target is itself being renamed to.
                        var clause2 = FixUnassignedPartitionName(node.Name);
                        var clause1 = FixUnassignedPartitionName(newName);
                        var clause3 = clause1;
                        var clause4 = FixUnassignedPartitionName(updatedNameMap[newName]);

                        expandedErrorMessage += Environment.NewLine;
                        expandedErrorMessage += "    ";
                        expandedErrorMessage += string.Format(Resources.String_IllegalPartitionRename_PairFormat,
                            clause2, clause1, clause3, clause4);
                    }

                    // Set even when the pair was already listed, so a skipped duplicate still
                    // blocks the save.
                    hasIllegalRename = true;
                }
            }

            if (hasIllegalRename)
            {
                // The dialog offers only Close; returning false makes Save stop before any
                // transaction starts.
                var td = new TaskDialog(Resources.String_IllegalPartitionRename_Title)
                {
                    TitleAutoPrefix = false,
                    MainInstruction = Resources.String_IllegalPartitionRename_Main,
                    CommonButtons = TaskDialogCommonButtons.Close,
                    ExpandedContent = expandedErrorMessage
                };
                td.Show();
                return false;
            }
            return true;
        }

        /// <summary>
        /// If there are multiple source names being merged into one, show a warning
        /// and allow the user to cancel.
        /// </summary>
        ///
        /// <returns>Returns true if the user wants to proceed</returns>
        private bool CheckDuplicateNames()
        {
            // Check for duplicate names
            IList<ReinforcementPartition> modifiedNodes = m_allPartitions.Where(
                x => !x.Name.Equals(x.NewName.Trim()) ).ToList();

            // Current names of all partitions, including unchanged ones, so that renaming onto an
            // existing name counts as a merge.
            var nameSet = new HashSet<string>( 
                m_allPartitions.Select( x=>x.Name ) );

            // Maps each target name to the old names being renamed to it.
            var newToOldNamesMap = new Dictionary<string, List<string>>();
            foreach( ReinforcementPartition node in modifiedNodes )
            {
                string newName = node.NewName.Trim();
                if (newToOldNamesMap.ContainsKey(newName))
                    newToOldNamesMap[newName].Add(node.Name);
                else
                    newToOldNamesMap[newName] = new List<string>(){ node.Name };
            }

            string message = Resources.String_DuplicatePartitionNamesDetail + Environment.NewLine;
            bool hasDuplicates = false;
            foreach( var key in newToOldNamesMap.Keys )
            {
                // A merge is reported when two or more partitions target the same name, or when
                // the target already exists. For example, A→C and B→C produce the line "A, B" into
                // "C". Each list has at least one entry, so Aggregate has input.
                if (newToOldNamesMap[key].Count > 1 || nameSet.Contains(key))
                {
                    string clause1 = newToOldNamesMap[key].Select(x => FixUnassignedPartitionName(x)).Aggregate((x, y) => x + Resources.String_PartitionDelimiter + y);
                    string clause2 = FixUnassignedPartitionName(key);

                    message += Environment.NewLine;
                    message += "    ";
                    message += string.Format(Resources.String_PartitionMerge_PairFormat, clause1, clause2);

                    hasDuplicates = true;
                }
            }

            // Nodes that currently exist as named nodes, but will be renamed to "blank"
            var deletedNodes = modifiedNodes.Where( x=>string.IsNullOrEmpty( x.NewName.Trim() ) ).Select( x=>x.Name ).ToList();

            bool result = true;
            // A warning appears if any partition is renamed to blank or merged; otherwise the
            // method returns true without asking.
            if (deletedNodes.Count > 0 || hasDuplicates)
            {
                string contentMessage = string.Empty;

                if (deletedNodes.Count > 0)
                {
                    contentMessage += Resources.String_DeletedPartitionNamesDetail + Environment.NewLine;
                    foreach (var deletedNode in deletedNodes.OrderBy(x => x))
                    {
                        contentMessage += Environment.NewLine;
                        contentMessage += "    ";
                        contentMessage += deletedNode;
                    }

                    if (hasDuplicates)
                    {
                        // Revit doesn't wrap lines in the expanded section, so
                        // we stick a blank line in between, so we can at least 
                        // tell what goes with what.
                        contentMessage += Environment.NewLine;
                        contentMessage += Environment.NewLine;
                    }
                }

                if (hasDuplicates)
                {
                    contentMessage += message;
                }

                var td = new TaskDialog(Resources.String_PartitionMerge)
                {
                    TitleAutoPrefix = false,
                    MainInstruction = Resources.String_DuplicatePartitionNamesMessage,
                    CommonButtons = TaskDialogCommonButtons.Ok | TaskDialogCommonButtons.Cancel,
                    ExpandedContent = contentMessage
                };

                // Only OK lets Save continue; Cancel or closing the dialog returns false.
                result = td.Show() == TaskDialogResult.Ok;
            }

            return result;
        }
        #endregion
    } // end of class

} // end of partitioning ns
