using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Media;
using BIM.Numbering.UI;
using Autodesk.Revit.WPFFramework;

namespace MemberForcesUI
{
    /// <summary>
    /// Dialog showing the forces and moments at the start and end of the selected members
    /// and letting the user edit them.
    /// </summary>
    public partial class MemberForcesDialog : System.Windows.Window
    {
        /// <summary>
        /// Enumeration with member type
        /// </summary>
        public enum Category
        {
            /// <summary>
            /// No known type
            /// </summary>
            None = 0,

            /// <summary>
            /// Beam, brace and other non vertical members
            /// </summary>
            Beam,

            /// <summary>
            /// Column and other near vertical members ( angle grater then 45 degree to vertical axis)
            /// </summary>
            Column,

            /// <summary>
            /// Multi-type ( more than one element selected )
            /// </summary>
            Multi
        }

        // member is to store forces, moments and related stuffs
        // at start point and end point
        private MemberForces _mfStart;
        private MemberForces _mfEnd;
        string m_contextualHelpId;

        /// <summary>
        /// Member type with beam/column definition
        /// </summary>
        private Category _dialogCategory;

        /// <summary>
        /// Gets the PhysicalQuantitieList.
        /// This is bound to the Datasource of the Datagrid in the UI.
        /// </summary>
        public List<PhysicalQuantitie> PhysicalQuantitieList { get; private set; }

        public MemberForcesDialog(string contextualHelpId)
        {
            InitializeComponent();
            m_contextualHelpId = contextualHelpId;

            // load user's preferences
            UserPreferences up = new UserPreferences();
            Height = up.WindowHeight;
            Width = up.WindowWidth;
            Top = up.WindowTop;
            Left = up.WindowLeft;
            WindowState = up.WindowState;

            DataContext = this;

            // Esc key is also clicking cancel button
            PreviewKeyDown += new KeyEventHandler(HandleEsc);

            PhysicalQuantitieList = new List<PhysicalQuantitie>();

            _dialogCategory = Category.None;
        }

        private Category DialogCategory
        {
            get 
            { 
                return _dialogCategory; 
            }
            set
            {
                if (value == Category.Column)
                {
                    StartColumnHeader = MemberForcesUI.Properties.Resources.StringBottom;
                    EndColumnHeader = MemberForcesUI.Properties.Resources.StringTop;
                }
                else if (value == Category.Beam )
                {
                    StartColumnHeader = MemberForcesUI.Properties.Resources.StringStart;
                    EndColumnHeader = MemberForcesUI.Properties.Resources.StringEnd;
                }
                else
                {
                    StartColumnHeader = MemberForcesUI.Properties.Resources.StringStart + "/" + MemberForcesUI.Properties.Resources.StringBottom;
                    EndColumnHeader = MemberForcesUI.Properties.Resources.StringEnd + "/" + MemberForcesUI.Properties.Resources.StringTop;
                }
                _dialogCategory = value;
            }
        }

        /// <summary>
        /// Gets the StartColumnHeader string.
        /// </summary>
        public string StartColumnHeader { get; set; }

        /// <summary>
        /// Gets the End
        /// </summary>
        public string EndColumnHeader { get; set; }

        public void UpdateData(
            IList<Autodesk.Revit.DB.Structure.MemberForces> mfs,
            ElementId category,
            Releases rlForceStart,
            Releases rlForceEnd,
            Releases rlMomentStart,
            Releases rlMomentEnd)
        {

            if ( DialogCategory == Category.Beam && category.IntegerValue == (int)BuiltInCategory.OST_ColumnAnalytical || 
                 DialogCategory == Category.Column && category.IntegerValue != (int)BuiltInCategory.OST_ColumnAnalytical ||
                 DialogCategory == Category.Multi)
            {
                DialogCategory = Category.Multi;
            }
            else if ( category.IntegerValue == (int)BuiltInCategory.OST_ColumnAnalytical )
            {
                DialogCategory = Category.Column;
            }
            else
            {
                DialogCategory = Category.Beam;
            }

            if (0 == mfs.Count)

            // Use this state (0 MemberForces) when
            // 1) no selection or 
            // 2) selected only member supports or categories other than column/beam
            {
                // effectively sets values to 0.0
                MemberForces mfZeroStart = new MemberForces(
                            true,
                            new XYZ(0.0, 0.0, 0.0),
                            new XYZ(0.0, 0.0, 0.0), 
                            rlForceStart,
                            rlMomentStart);
                
                if( null != _mfStart)
                {
                    _mfStart = _mfStart + mfZeroStart;
                }
                else
                {
                    _mfStart = mfZeroStart;
                }

                MemberForces mfZeroEnd = new MemberForces(
                            false,
                            new XYZ(0.0, 0.0, 0.0),
                            new XYZ(0.0, 0.0, 0.0),
                            rlForceEnd,
                            rlMomentEnd);

                if (null != _mfEnd)
                {
                    _mfEnd = _mfEnd + mfZeroEnd;
                }
                else
                {
                    _mfEnd = mfZeroEnd;
                }

            }
            else if (1 == mfs.Count)
            // Use this state (1 MemberForces) when
            // 1) selected only one member (i.e. either start or end point data available)
            {
                // calculate mfResult
                MemberForces mfSecond;

                if (true == mfs[0].Start)
                {
                    if (null == _mfStart)
                    {
                        _mfStart = new MemberForces(mfs[0], rlForceStart, rlMomentStart);
                    }
                    else
                    {
                        _mfStart = _mfStart + new MemberForces(mfs[0], rlForceStart, rlMomentStart);
                    }

                    mfSecond = new MemberForces(
                                false, 
                                new XYZ(0.0, 0.0, 0.0), 
                                new XYZ(0.0, 0.0, 0.0), 
                                rlForceEnd, 
                                rlMomentEnd);
                    
                    if (null != _mfEnd)
                    {
                        _mfEnd = _mfEnd + mfSecond;
                    }
                    else
                    {
                        _mfEnd = mfSecond;
                    }
                }
                else 
                {
                    if (null == _mfEnd)
                    {
                        _mfEnd = new MemberForces(mfs[0], rlForceEnd, rlMomentEnd);
                    }
                    else
                    {
                        _mfEnd = _mfEnd + new MemberForces(mfs[0], rlForceEnd, rlMomentEnd);
                    }

                    mfSecond = new MemberForces(
                                true, 
                                new XYZ(0.0, 0.0, 0.0), 
                                new XYZ(0.0, 0.0, 0.0), 
                                rlForceStart, 
                                rlMomentStart);
                    
                    if (null != _mfStart)
                    {
                        _mfStart = _mfStart + mfSecond;
                    }
                    else
                    {
                        _mfStart = mfSecond;
                    }
                }

            }
            else if( 2 < mfs.Count )
            {
                throw new ArgumentException("List is too big.", "self");
            }
            else
            // Use this state (2 MemberForces) when
            // 1) selected more than one member (i.e. either both start and end point data available)
            {
                // child element access the same zeroth index with a different member force
                // thus must distinguish.
                if (true == mfs[0].Start)
                {
                    if (null == _mfStart)
                    {
                        _mfStart = new MemberForces(mfs[0], rlForceStart, rlMomentStart);
                    }
                    else
                    {
                        _mfStart = _mfStart + new MemberForces(mfs[0], rlForceStart, rlMomentStart);
                    }

                    if (null == _mfEnd)
                    {
                        _mfEnd = new MemberForces(mfs[1], rlForceEnd, rlMomentEnd);
                    }
                    else
                    {
                        _mfEnd = _mfEnd + new MemberForces(mfs[1], rlForceEnd, rlMomentEnd);
                    }
                }
                else
                {
                    if (null == _mfStart)
                    {
                        _mfStart = new MemberForces(mfs[1], rlForceStart, rlMomentStart);
                    }
                    else
                    {
                        _mfStart = _mfStart + new MemberForces(mfs[1], rlForceStart, rlMomentStart);
                    }

                    if (null == _mfEnd)
                    {
                        _mfEnd = new MemberForces(mfs[0], rlForceEnd, rlMomentEnd);
                    }
                    else
                    {
                        _mfEnd = _mfEnd + new MemberForces(mfs[0], rlForceEnd, rlMomentEnd);
                    }
                }
            }
        }

        public void UpdateDialog(Units units)
        {
            // member force x
            PhysicalQuantitieList.Add(
                new PhysicalQuantitie(
                    MemberForcesUI.Properties.Resources.StringFx,
                    _mfStart.Force.X,
                    _mfStart.ForceStatus.X, 
                    _mfEnd.Force.X, 
                    _mfEnd.ForceStatus.X,
                    UnitType.UT_Force,
                    units
                )
            );

            // member force y
            PhysicalQuantitieList.Add(
                new PhysicalQuantitie(
                    MemberForcesUI.Properties.Resources.StringFy,
                    _mfStart.Force.Y,
                    _mfStart.ForceStatus.Y, 
                    _mfEnd.Force.Y, 
                    _mfEnd.ForceStatus.Y,
                    UnitType.UT_Force,
                    units
                )
            );

            // member force z
            PhysicalQuantitieList.Add(
                new PhysicalQuantitie(
                    MemberForcesUI.Properties.Resources.StringFz,
                    _mfStart.Force.Z,
                    _mfStart.ForceStatus.Z, 
                    _mfEnd.Force.Z, 
                    _mfEnd.ForceStatus.Z,
                    UnitType.UT_Force,
                    units
                )
            );

            // member moment x
            PhysicalQuantitieList.Add(
                new PhysicalQuantitie(
                    MemberForcesUI.Properties.Resources.StringMx,
                    _mfStart.Moment.X,
                    _mfStart.MomentStatus.X, 
                    _mfEnd.Moment.X, 
                    _mfEnd.MomentStatus.X,
                    UnitType.UT_Moment,
                    units
                )
            );

            // member moment y
            PhysicalQuantitieList.Add(
                new PhysicalQuantitie(
                    MemberForcesUI.Properties.Resources.StringMy,
                    _mfStart.Moment.Y,
                    _mfStart.MomentStatus.Y, 
                    _mfEnd.Moment.Y, 
                    _mfEnd.MomentStatus.Y,
                    UnitType.UT_Moment,
                    units
                )
            );

            // member moment z
            PhysicalQuantitieList.Add(
                new PhysicalQuantitie(
                    MemberForcesUI.Properties.Resources.StringMz,
                    _mfStart.Moment.Z,
                    _mfStart.MomentStatus.Z, 
                    _mfEnd.Moment.Z, 
                    _mfEnd.MomentStatus.Z,
                    UnitType.UT_Moment,
                    units
                )
            );
        }

        /// <summary>
        /// close the dialog when Esc key is pressed get
        /// </summary>
        void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
        void ButtonOkClick(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ValidateControls(this))
            {
                try
                {
                    // store values entered in UI to MemberForces object 
                    _mfStart = new MemberForces(
                        true, 
                        new XYZ(
                            PhysicalQuantitieList[0].Start.Value, 
                            PhysicalQuantitieList[1].Start.Value,
                            PhysicalQuantitieList[2].Start.Value
                        ),
                        new XYZ(
                            PhysicalQuantitieList[3].Start.Value,
                            PhysicalQuantitieList[4].Start.Value,
                            PhysicalQuantitieList[5].Start.Value
                        )
                    );

                    // store state of each field in UI to MemberForces
                    _mfStart.ForceStatus.X = PhysicalQuantitieList[0].Start.IsMulti;
                    _mfStart.ForceStatus.Y = PhysicalQuantitieList[1].Start.IsMulti;
                    _mfStart.ForceStatus.Z = PhysicalQuantitieList[2].Start.IsMulti;
                    _mfStart.MomentStatus.X = PhysicalQuantitieList[3].Start.IsMulti;
                    _mfStart.MomentStatus.Y = PhysicalQuantitieList[4].Start.IsMulti;
                    _mfStart.MomentStatus.Z = PhysicalQuantitieList[5].Start.IsMulti;

                    // store values entered in UI to MemberForces object 
                    _mfEnd = new MemberForces(
                        false, 
                        new XYZ(
                            PhysicalQuantitieList[0].End.Value, 
                            PhysicalQuantitieList[1].End.Value,
                            PhysicalQuantitieList[2].End.Value
                        ),
                        new XYZ(
                            PhysicalQuantitieList[3].End.Value,
                            PhysicalQuantitieList[4].End.Value,
                            PhysicalQuantitieList[5].End.Value
                        )
                    );

                    // store state of each field in UI to MemberForces
                    _mfEnd.ForceStatus.X = PhysicalQuantitieList[0].End.IsMulti;
                    _mfEnd.ForceStatus.Y = PhysicalQuantitieList[1].End.IsMulti;
                    _mfEnd.ForceStatus.Z = PhysicalQuantitieList[2].End.IsMulti;
                    _mfEnd.MomentStatus.X = PhysicalQuantitieList[3].End.IsMulti;
                    _mfEnd.MomentStatus.Y = PhysicalQuantitieList[4].End.IsMulti;
                    _mfEnd.MomentStatus.Z = PhysicalQuantitieList[5].End.IsMulti;
                }
                catch (Exception)
                {
                    ErrorMessageBox.Show("Error aplaying changes");
                    return;
                }

                DialogResult = true;
                Close();
            }
        }

        void ButtonCancelClick(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Save user preferences when quitting
        /// </summary>
        private void Dialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UserPreferences userPref = new UserPreferences();
            userPref.WindowHeight = this.Height;
            userPref.WindowWidth = this.Width;
            userPref.WindowTop = this.Top;
            userPref.WindowLeft = this.Left;
            userPref.WindowState = this.WindowState;
            userPref.Save();
        }

        /// <summary>
        /// Invoke context help when user clicks question mark
        /// </summary>
        private void OnHelpClick(object sender, System.Windows.RoutedEventArgs e)
        {
            ContextualHelp contextHelp = new ContextualHelp(ContextualHelpType.ChmFile, m_contextualHelpId);
            contextHelp.Launch();
            e.Handled = true;
        }

        /// <summary>
        /// Return the list of MemberForces instance created after calling the constructor
        /// (i.e. only the one starting and other ending).
        /// </summary>
        public System.Collections.Generic.List<Autodesk.Revit.DB.Structure.MemberForces> getMemberForces()
        {
            System.Collections.Generic.List<Autodesk.Revit.DB.Structure.MemberForces> mfs = new System.Collections.Generic.List<Autodesk.Revit.DB.Structure.MemberForces>();

            // insert MemberForces at the beginning
            mfs.Add((Autodesk.Revit.DB.Structure.MemberForces)_mfStart);
            mfs.Add((Autodesk.Revit.DB.Structure.MemberForces)_mfEnd);

            return mfs;
        }

        /// <summary>
        /// Return the list of modified MemberForces instanses.
        /// Those instanses are those which user modified with the UI.
        /// </summary>
        public IList<Autodesk.Revit.DB.Structure.MemberForces> getModifiedMemberForces(IList<Autodesk.Revit.DB.Structure.MemberForces> mfs)
        {
            // should not happen but otherwise let it crash
            if (2 < mfs.Count)
                return null;

            System.Collections.Generic.List<Autodesk.Revit.DB.Structure.MemberForces> mfsModified = new System.Collections.Generic.List<Autodesk.Revit.DB.Structure.MemberForces>();

            switch (mfs.Count)
            {
                case (0):
                    mfsModified.Add((Autodesk.Revit.DB.Structure.MemberForces)_mfStart);
                    mfsModified.Add((Autodesk.Revit.DB.Structure.MemberForces)_mfEnd);
                    break;

                case (1):
                    if (true == mfs[0].Start)
                    {
                        mfsModified.Add(new Autodesk.Revit.DB.Structure.MemberForces(
                            _mfStart.Start,
                            _mfStart.updateModifiedForce(mfs[0].Force),
                            _mfStart.updateModifiedMoment(mfs[0].Moment)));
                        mfsModified.Add((Autodesk.Revit.DB.Structure.MemberForces)_mfEnd);
                    }
                    else
                    {
                        mfsModified.Add((Autodesk.Revit.DB.Structure.MemberForces)_mfStart);
                        mfsModified.Add(new Autodesk.Revit.DB.Structure.MemberForces(
                            _mfEnd.Start,
                            _mfEnd.updateModifiedForce(mfs[0].Force),
                            _mfEnd.updateModifiedMoment(mfs[0].Moment)));
                    }
                    break;

                    case(2):
                        foreach (Autodesk.Revit.DB.Structure.MemberForces tempMf in mfs)
                        {
                            if (true == tempMf.Start)
                            {
                                mfsModified.Add(new Autodesk.Revit.DB.Structure.MemberForces(
                                _mfStart.Start,
                                _mfStart.updateModifiedForce(tempMf.Force),
                                _mfStart.updateModifiedMoment(tempMf.Moment)));
                            }
                            if (false == tempMf.Start)
                            {
                                mfsModified.Add(new Autodesk.Revit.DB.Structure.MemberForces(
                                _mfEnd.Start,
                                _mfEnd.updateModifiedForce(tempMf.Force),
                                _mfEnd.updateModifiedMoment(tempMf.Moment)));
                            }
                        }
                        break;
            }
            return mfsModified;
        }
        #region dialog style
        /// <summary>
        /// overriding OnSourceInitialized
        /// in order to do a little win32 touch up of the window frame
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            const int WS_EX_DLGMODALFRAME = 0x00000001;
            const int WS_MAXIMIZEBOX = 0x00010000;
            const int WS_POPUP = unchecked((int)0x80000000);

            // method below from Microsoft's StandardDialog sample
            // rigorously following Revit's unmanaged style dialog design
            WindowInteropHelper hdHelp = new WindowInteropHelper(this);

            IntPtr hWnd = hdHelp.Handle;

            // dialog frame
            Int32 dwStyle1 = Win32API.GetWindowLong(hWnd, Win32API.GWL_EXSTYLE);
            Win32API.SetWindowLong(hWnd, Win32API.GWL_EXSTYLE, (dwStyle1 | WS_EX_DLGMODALFRAME));

            // remove minimize and maximize buttons, keep the caption
            Int32 dwStyle2 = Win32API.GetWindowLong(hWnd, Win32API.GWL_STYLE);
            Win32API.SetWindowLong(hWnd, Win32API.GWL_STYLE, (dwStyle2 & ~(WS_MAXIMIZEBOX) & ~(Win32API.WS_MINIMIZEBOX) | WS_POPUP | Win32API.WS_BORDER | Win32API.WS_CAPTION));

            // remove the window icons
            Win32API.SendMessage(hWnd, Win32API.WM_SETICON, (IntPtr)Win32API.ICON_SMALL, IntPtr.Zero);
            Win32API.SendMessage(hWnd, Win32API.WM_SETICON, (IntPtr)Win32API.ICON_BIG, IntPtr.Zero);

            // make some of the modifications above take effect
            Win32API.SetWindowPos(hWnd, IntPtr.Zero, 0, 0, 0, 0, Win32API.SWP_NOMOVE | Win32API.SWP_NOSIZE | Win32API.SWP_FRAMECHANGED | Win32API.SWP_NOZORDER);
        }
        #endregion

        /// <summary>
        /// Set Tag to index for each row.
        /// </summary>
        private void mForceTable_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.Tag = e.Row.GetIndex().ToString();
        }

        /// <summary>
        /// Set values to zero if entered as null
        /// </summary>
        private void mForceTable_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            mForceTable.UnselectAllCells();

            // If text is null set to zero
            System.Windows.Controls.TextBox tb = e.EditingElement as System.Windows.Controls.TextBox;
            if (String.IsNullOrEmpty(tb.Text))
            {
                tb.Text = Convert.ToString(0);
            }
        }
        /// <summary>
        /// make a warning sound and move keyboard focus to the control with an validation error it such a control found
        /// </summary>
        /// <param name="obj"></param>
        private static bool ValidateControls(System.Windows.DependencyObject obj)
        {
            // http://social.netfx.ch/Forum/default.aspx?Forum=23472032-458a-482e-9ccf-0bfa46b34ba3
            // http://www.codeproject.com/KB/WPF/SimpleWPFControlValidation.aspx
            if (System.Windows.Controls.Validation.GetHasError(obj))
            {
                System.Collections.ObjectModel.ReadOnlyObservableCollection<System.Windows.Controls.ValidationError> validationErrors = System.Windows.Controls.Validation.GetErrors(obj);

                if (validationErrors.Count > 0)
                {
                    System.Windows.Controls.ValidationError dbve = System.Windows.Controls.Validation.GetErrors(obj)[0];
                    if (null != dbve.ErrorContent)
                    {
                        ErrorMessageBox.Show(dbve.ErrorContent.ToString());
                    }
                }

                System.Windows.Controls.Control ctrl = obj as System.Windows.Controls.Control;
                if (null != ctrl)
                {
                    ctrl.Focus();
                }

                return false;
            }

            // recurse on children
            for (int i = 0; i != System.Windows.Media.VisualTreeHelper.GetChildrenCount(obj); ++i)
            {
                System.Windows.DependencyObject child = System.Windows.Media.VisualTreeHelper.GetChild(obj, i);

                if (false == ValidateControls(child))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Called when "Copy to Cells(Status)" context menu is clicked.
        /// status is from clipboard majorly for the readability.
        /// </summary>
        private void EditStatusCm_Click(object sender, RoutedEventArgs e)
        {
            // Refere to http://www.wpftutorial.net/DataGrid.html#clipboard
            string clipboardData = Clipboard.GetData(DataFormats.Text) as string;
            if (String.IsNullOrEmpty(clipboardData) || 0 == mForceTable.SelectedCells.Count)
            {
                return;
            }
            string[][] clipBoardCells = clipboardData.Split(new[] { '\n' }).Select(row => row.Split(new[] { '\t' }).Select(cell => cell.Length > 0 && cell[cell.Length - 1] == '\r' ? cell.Substring(0, cell.Length - 1) : cell).ToArray()).Where(a => a.Any(b => b.Length > 0)).ToArray();
            if (0 == clipBoardCells.Length)
            {
                return;
            }

            int rowNumberOfCurrentCell = mForceTable.ItemContainerGenerator.IndexFromContainer(mForceTable.ItemContainerGenerator.ContainerFromItem(mForceTable.SelectedCells[0].Item));
            int pasteCellCount = mForceTable.SelectedCells.Count;

            if (clipBoardCells.Rank > 0)
            {
                pasteCellCount = Math.Min(clipBoardCells.GetLength(0), mForceTable.Items.Count - mForceTable.Items.IndexOf(mForceTable.CurrentItem));
            }

            var pasteRows = Enumerable.Range(rowNumberOfCurrentCell, Math.Min(mForceTable.Items.Count, pasteCellCount))
                .Select(rowIndex => mForceTable.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow)
                .Where(a => a != null).ToArray();

            var pasteColumns = mForceTable.Columns.OrderBy(column => column.DisplayIndex)
                .SkipWhile(column => column != mForceTable.CurrentCell.Column).Take(clipBoardCells.Max(row => row.Length))
                .ToArray();

            int pasteColumnCount = pasteColumns.Length;
            if (clipBoardCells[0].Rank > 0)
            {
                pasteColumnCount = Math.Min(clipBoardCells[0].GetLength(0), mForceTable.Columns.Count - mForceTable.Columns.IndexOf(mForceTable.CurrentColumn));
            }

            for (int pasteRowIndex = 0; pasteRowIndex < pasteCellCount; pasteRowIndex++)
            {
                string[] pasteCells = clipBoardCells[pasteRowIndex % clipBoardCells.Length];

                for (int pasteColumnIndex = 0; pasteColumnIndex < pasteColumnCount; pasteColumnIndex++)
                {
                    string clipboardCellValue = pasteColumnIndex >= pasteCells.Length ? "" : pasteCells[pasteColumnIndex];
                    if (!clipboardCellValue.Equals(""))
                        pasteColumns[pasteColumnIndex].OnPastingCellClipboardContent(pasteRows[pasteRowIndex].Item, clipboardCellValue);
                }
            }
        }

        /// <summary>
        /// Returns visual child of type T.
        /// </summary>
        private static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;

                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }

                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        /// <summary>
        /// Called when each row is entering in to the edit state.
        /// </summary>
        private void mForceTable_BeginningEdit(object sender, System.Windows.Controls.DataGridBeginningEditEventArgs e)
        {
            DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(e.Row);

            if (null != presenter)
            {
                // search DataGridCell from CellsPresenter
                DataGridCell cell = presenter.ItemContainerGenerator.ContainerFromIndex(e.Column.DisplayIndex) as DataGridCell;

                // If cell is disabled, cancel
                if (null != cell && !cell.IsEnabled)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Called when Right mouse button is clicked to enter in to edit state of a cell and preevents
        /// going out of the edit state.
        /// </summary>
        private void mForceTable_RightButtonDown(object sender, MouseButtonEventArgs e)
        {
            FocusManager.GetFocusedElement((Window)this);
        }

        private void buttonOk_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            mForceTable.UnselectAllCells();
        }

        /// <summary>
        /// Called when CanExecuteRoutedEventArgs is required for ctrl-v paste.
        /// </summary>
        private void PasteCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Called when Ctrl-v pressed for paste operation.
        /// </summary>
        /// Refere to http://www.wpftutorial.net/DataGrid.html#clipboard
        private void PasteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            string clipboardData = Clipboard.GetData(DataFormats.Text) as string;
            if (String.IsNullOrEmpty(clipboardData) || 0 == mForceTable.SelectedCells.Count)
            {
                return;
            }
            string[][] clipBoardCells = clipboardData.Split(new[] { '\n' }).Select(row => row.Split(new[] { '\t' }).Select(cell => cell.Length > 0 && cell[cell.Length - 1] == '\r' ? cell.Substring(0, cell.Length - 1) : cell).ToArray()).Where(a => a.Any(b => b.Length > 0)).ToArray();
            if (0 == clipBoardCells.Length)
            {
                return;
            }
            // Find out cell index of the DataGrid refering to the first cell in the user selection
            int rowNumberOfCurrentCell = mForceTable.ItemContainerGenerator.IndexFromContainer(mForceTable.ItemContainerGenerator.ContainerFromItem(mForceTable.SelectedCells[0].Item));
            int pasteCellCount = mForceTable.SelectedCells.Count;

            if (clipBoardCells.Rank > 0)
            {
                // Paste will over rite the existing cells if a cell is selected (In Edit mode)
                // Only the cells which can be overwrritten is, number of cells in DataGrid - Cell index of current cell.
                pasteCellCount = Math.Min(clipBoardCells.GetLength(0), this.mForceTable.Items.Count - this.mForceTable.Items.IndexOf(this.mForceTable.CurrentItem));
            }

            // Select rows from the DataGrid(i.e. data in the datasource)
            var pasteRows = Enumerable.Range(rowNumberOfCurrentCell, Math.Min(this.mForceTable.Items.Count, pasteCellCount))
                .Select(rowIndex => this.mForceTable.ItemContainerGenerator.ContainerFromIndex(rowIndex) as DataGridRow)
                .Where(a => a != null).ToArray();

            // Select columns from the DataGrid(i.e. data in the datasource) which will be use to paste value in cell
            // starting from the user selected column.
            var pasteColumns = mForceTable.Columns.OrderBy(column => column.DisplayIndex)
                .SkipWhile(column => column != mForceTable.CurrentCell.Column).Take(clipBoardCells.Max(row => row.Length))
                .ToArray();

            int pasteColumnCount = pasteColumns.Length;
            if (clipBoardCells[0].Rank > 0)
            {
                pasteColumnCount = Math.Min(clipBoardCells[0].GetLength(0), mForceTable.Columns.Count - mForceTable.Columns.IndexOf(mForceTable.CurrentColumn));
            }

            for (int pasteRowIndex = 0; pasteRowIndex < pasteCellCount; pasteRowIndex++)
            {
                string[] pasteCells = clipBoardCells[pasteRowIndex % clipBoardCells.Length];

                for (int pasteColumnIndex = 0; pasteColumnIndex < pasteColumnCount; pasteColumnIndex++)
                {
                    string clipboardCellValue = pasteColumnIndex >= pasteCells.Length ? "" : pasteCells[pasteColumnIndex];
                    if (!clipboardCellValue.Equals(""))
                        pasteColumns[pasteColumnIndex].OnPastingCellClipboardContent(pasteRows[pasteRowIndex].Item, clipboardCellValue);
                }
            }
        }
    }
}
