/*
 * WPF child window that hosts the partition grid, with an IReinfPartitionsViewModel as its
 * DataContext. OK and Apply first walk the visual tree for validation errors, then call Save. OK
 * closes the window on success, while Apply keeps it open, refreshes the number-padding digit
 * count and reloads the view model. WindowInfo captures and restores the window position, size and
 * column widths, including four GridLength properties for the rebar and fabric number columns.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Autodesk.Revit.WPFFramework;
using BIM.Numbering.UI.Properties;

namespace BIM.Numbering.UI.Partitioning
{
    /// <summary>
    /// Interaction logic for ReinfPartitionsWindow.xaml
    /// </summary>
    public partial class ReinfPartitionsWindow : ChildWindow
    {
        #region Attributes
        /// <summary>
        /// These four widths are dependency properties, so XAML can bind to them; the constructor
        /// gives them 40* and 60* defaults.
        /// </summary>
        public static readonly DependencyProperty RebarStartWidthProperty
          = DependencyProperty.Register("RebarStartWidth", typeof(GridLength), typeof(ReinfPartitionsWindow));

        public static readonly DependencyProperty RebarRangeWidthProperty
          = DependencyProperty.Register("RebarRangeWidth", typeof(GridLength), typeof(ReinfPartitionsWindow));

        public static readonly DependencyProperty FabricStartWidthProperty
          = DependencyProperty.Register("FabricStartWidth", typeof(GridLength), typeof(ReinfPartitionsWindow));

        public static readonly DependencyProperty FabricRangeWidthProperty
          = DependencyProperty.Register("FabricRangeWidth", typeof(GridLength), typeof(ReinfPartitionsWindow));
        #endregion

        #region Properties
        public GridLength RebarStartWidth
        {
            get { return (GridLength)GetValue(RebarStartWidthProperty); }
            set { SetValue(RebarStartWidthProperty, value); }
        }
        public GridLength RebarRangeWidth
        {
            get { return (GridLength)GetValue(RebarRangeWidthProperty); }
            set { SetValue(RebarRangeWidthProperty, value); }
        }
        public GridLength FabricStartWidth
        {
            get { return (GridLength)GetValue(FabricStartWidthProperty); }
            set { SetValue(FabricStartWidthProperty, value); }
        }
        public GridLength FabricRangeWidth
        {
            get { return (GridLength)GetValue(FabricRangeWidthProperty); }
            set { SetValue(FabricRangeWidthProperty, value); }
        }

        /// <summary>
        /// The getter builds a new snapshot on each call; the setter applies a saved snapshot.
        /// </summary>
        public ReinfPartitionsWindowInfo WindowInfo
        {
            get
            {
                var info = new ReinfPartitionsWindowInfo();

                info.WindowPosLeft = this.Left;
                info.WindowPosTop = this.Top;
                info.WindowWidth = this.Width;
                info.WindowHeight = this.Height;

                // Widths are stored in column order and restored by the same index.
                info.GridColumnWidths = new List<DataGridLength>();
                foreach (DataGridColumn col in PartitionGrid.Columns)
                {
                    info.GridColumnWidths.Add(col.Width);
                }

                info.RebarStartNumberColumnWidth = RebarStartWidth;
                info.RebarRangeColumnWidth = RebarRangeWidth;
                info.FabricStartNumberColumnWidth = FabricStartWidth;
                info.FabricRangeColumnWidth = FabricRangeWidth;

                return info;
            }
            set
            {
                // A null snapshot leaves the window as it is.
                if (value != null)
                {
                    this.Left = value.WindowPosLeft;
                    this.Top = value.WindowPosTop;
                    this.Width = value.WindowWidth;
                    this.Height = value.WindowHeight;

                    // The index advances only when a width is assigned. Saved widths beyond the
                    // current column count are ignored, and columns without a saved width keep
                    // theirs.
                    int i = 0;
                    foreach (var width in value.GridColumnWidths)
                    {
                        if (i < PartitionGrid.Columns.Count)
                        {
                            PartitionGrid.Columns[i].Width = width;
                            ++i;
                        }
                    }

                    RebarStartWidth = value.RebarStartNumberColumnWidth;
                    RebarRangeWidth = value.RebarRangeColumnWidth;
                    FabricStartWidth = value.FabricStartNumberColumnWidth;
                    FabricRangeWidth = value.FabricRangeColumnWidth;
                }
            }
        }
        #endregion

        #region private data members
        /// <summary>
        /// Read from DataContext, which the constructor sets to the passed view model.
        /// </summary>
        private IReinfPartitionsViewModel ViewModel
        {
            get { return (IReinfPartitionsViewModel)DataContext; }
        }
        private string m_contextualHelpId;
        #endregion

        public ReinfPartitionsWindow(IReinfPartitionsViewModel viewModel, string contextualHelpId)
        {
            this.m_contextualHelpId = contextualHelpId;

            DataContext = viewModel;

            // The static digit count is set before InitializeComponent, so it is in place when the
            // XAML loads; being static, it is shared by every use of the converter.
            NumberPaddingConverter.MinimumNumberOfDigits = viewModel.NewMinimumNumberOfDigits;

            InitializeComponent();

            // Star sizes 40 and 60 split space 2:3 between star-sized columns that share a grid.
            RebarStartWidth = new GridLength(40, GridUnitType.Star);
            RebarRangeWidth = new GridLength(60, GridUnitType.Star);
            FabricStartWidth = new GridLength(40, GridUnitType.Star);
            FabricRangeWidth = new GridLength(60, GridUnitType.Star);
        }

        #region Event Handlers
        // Provide help
        protected override bool OnContextHelp()
        {
            var ch = new Autodesk.Revit.UI.ContextualHelp(Autodesk.Revit.UI.ContextualHelpType.ContextId, m_contextualHelpId);
            ch.Launch();
            return true;
        }

        /// <summary>
        /// Depth-first search of the visual tree that stops at the first element with a validation
        /// error. It shows that element's first error message, focuses it if it is a Control, and
        /// returns false.
        /// </summary>
        private static bool ValidateControls(DependencyObject obj)
        {
            if (Validation.GetHasError(obj))
            {
                var validationErrors = Validation.GetErrors(obj);
                if (validationErrors.Count > 0)
                {
                    var error = Validation.GetErrors(obj)[0];
                    if (error.ErrorContent != null)
                    {
                        ErrorMessageBox.Show(error.ErrorContent.ToString());
                    }
                }

                Control control = obj as Control;
                if (control != null)
                {
                    control.Focus();
                }
                return false;
            }

            // Recurses into visual children; one invalid child ends the whole search.
            for (int i = 0; i != VisualTreeHelper.GetChildrenCount(obj); ++i)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (false == ValidateControls(child))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Selects all existing text when a text box gains focus, so typing replaces it.
        /// </summary>
        private void OnTextBoxGotKeyboardFocus(object sender, RoutedEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                tb.SelectAll();
            }
        }

        /// <summary>
        /// Button Press - Accept the changes and close the window
        /// </summary>
        private void OnOKClick(object sender, RoutedEventArgs e)
        {
            // Validate is all controls have valid values
            if (ValidateControls(this))
            {
                try
                {
                    // A false result, from a blocked rename, a cancelled merge or a failed commit,
                    // keeps the window open. The rename check shows its own dialog, so no message
                    // is added here.
                    if (!ViewModel.Save())
                    {
                        return;
                    }
                }
                catch (System.Exception)
                {
                    // Any exception from Save shows a generic error and leaves the window open.
                    ErrorMessageBox.Show(Properties.Resources.String_ErrorApplyingChanges);
                    return;
                }

                // A true DialogResult tells the caller that the changes were saved.
                DialogResult = true;
                Close();
            }
        }

        private void OnApplyClick(object sender, RoutedEventArgs e)
        {
            // Validate is all controls have valid values
            if (ValidateControls(this))
            {
                bool result = false;
                try
                {
                    result = ViewModel.Save();
                }
                catch (System.Exception)
                {
                    ErrorMessageBox.Show(Properties.Resources.String_ErrorApplyingChanges);
                    return;
                }
                if (result)
                {
                    // The converter is refreshed with the saved digit count, then Load rereads the
                    // document and clears the dirty flag.
                    NumberPaddingConverter.MinimumNumberOfDigits = ViewModel.NewMinimumNumberOfDigits;
                    ViewModel.Load();
                }
            }
        }

        /// <summary>
        /// Button Press - Close the window without saving any changes
        /// </summary>
        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            // Nothing is saved; edits stay only in the view model objects.
            DialogResult = false;
            Close();
        }

        private void OnHelpClick(object sender, RoutedEventArgs e)
        {
            // Marks the click as handled because OnContextHelp always returns true.
            e.Handled = OnContextHelp();
        }

        #endregion
    }

    /// <summary>
    /// Parameters preserved across sessions
    /// </summary>
    public class ReinfPartitionsWindowInfo
    {
        public double WindowPosLeft { get; set; }
        public double WindowPosTop { get; set; }
        public double WindowWidth { get; set; }
        public double WindowHeight { get; set; }
        /// <summary>
        /// Stored in grid column order; the WindowInfo setter applies them by index.
        /// </summary>
        public List<DataGridLength> GridColumnWidths { get; set; }
        public GridLength RebarStartNumberColumnWidth { get; set; }
        public GridLength RebarRangeColumnWidth { get; set; }
        public GridLength FabricStartNumberColumnWidth { get; set; }
        public GridLength FabricRangeColumnWidth { get; set; }
    }
}
