/*
 * Shows a window listing every structural section shape except Custom and Composite, and returns
 * the user's choice through SelectedSectionShape and the window's DialogResult. The constructor
 * fills ShapeCollection from the StructuralSectionShape enum, builds the XAML, then preselects the
 * entry whose display name matches the shape passed in. The list binds to ShapeCollection and
 * shows each item's Name. OK compares the picked item's Value with the stored shape, and only a
 * differing value is stored and yields DialogResult true. Cancel always yields false.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure.StructuralSections;

namespace SectionPropertiesServerUI
{
    /// <summary>
    /// Derived from Window, UI for section properties selector
    /// </summary>
    public partial class SectionPropertiesDialog : Window
    {
        /// <summary>
        /// Items for the shapesList ListView, which reaches this collection through the
        /// ShapeCollection property; one SectionShape per listed enum value, in enum declaration
        /// order.
        /// </summary>
        private ObservableCollection<SectionShape> _ShapeCollection = new ObservableCollection<SectionShape>();
       
        /// <summary>
        /// The shape returned to the caller; only ButtonOkClick changes it, and it stays Custom
        /// until then.
        /// </summary>
        private StructuralSectionShape _SelectedSectionShape
            = StructuralSectionShape.Custom;

        /// <summary>
        /// The collection of cross section types
        /// available
        /// </summary>
        public ObservableCollection<SectionShape> ShapeCollection
        {
            get
            {
                return _ShapeCollection;
            }
        }

        /// <summary>
        /// The currently selected cross
        /// section type
        /// </summary>
        public StructuralSectionShape SelectedSectionShape
        {
            get
            {
                return this._SelectedSectionShape;
            }
        }

        /// <summary>
        /// Build the current collection, set the default cross section selection
        /// </summary>
        public SectionPropertiesDialog( StructuralSectionShape currentShape )
            : base()
        {
            // Enum.GetValues returns every declared member, so a new shape added to the enum is
            // listed here without code changes.
            foreach( StructuralSectionShape Shape
                in (StructuralSectionShape[])System.Enum.GetValues(
                typeof(StructuralSectionShape)) )
            {
                // Custom and Composite are never added, so they can never be chosen in the list.
                if(
                    StructuralSectionShape.Custom != Shape &&
                    StructuralSectionShape.Composite != Shape
                )
                {
                    this._ShapeCollection.Add(
                        new SectionShape(
                            LabelUtils.GetStructuralSectionShapeName( Shape ),
                            Shape
                            ) );
                }
            }

            // The named controls such as shapesList are created here, so the preselection below
            // must come after this call.
            InitializeComponent();

            // In case the current section type is found in the 
            // list of values, we must select it. Else, revert to
            // Custom
            this.shapesList.SelectedItem = this._ShapeCollection.Where(
                X =>
                X.Name == LabelUtils.GetStructuralSectionShapeName(
                    currentShape
                    ) ).FirstOrDefault();
        }
        
        /// <summary>
        /// Okay clicked, record the selected shape and close
        /// with DialogResult Ok
        /// </summary>
        private void ButtonOkClick(object sender, RoutedEventArgs e)
        {
            // SelectionMode is Single, so the first selected item is the only one; the as-cast
            // gives null for anything that isn't a SectionShape.
            SectionShape SelectedSectionShape =
                this.shapesList.SelectedItems.Count > 0
                ? this.shapesList.SelectedItems[0] as SectionShape
                : null;

            if( SelectedSectionShape == null )
            {
                this.DialogResult = false;
            }
            else if( this._SelectedSectionShape != SelectedSectionShape.Value )
            {
                // Recording happens only on this branch, so SelectedSectionShape is meaningful to
                // the caller only when DialogResult is true.
                this._SelectedSectionShape = SelectedSectionShape.Value;
                this.DialogResult = true;
            }
            else
            {
                this.DialogResult = false;
            }

            this.Close();
        }

        /// <summary>
        /// Cancel click, close window with DialogResult false
        /// </summary>
        private void ButtonCancelClick(object sender, RoutedEventArgs e)
        {
            // Both buttons set DialogResult before closing, so the caller never sees it unset
            // after either button.
            this.DialogResult = false;
            this.Close();
        }
    }

    /// <summary>
    /// Class handling the column sorting in a GridViewColumn
    /// </summary>
    public class SortableGridViewColumn
        : System.Windows.Controls.GridViewColumn
    {
        public String SortBy
        {
            get { return (String)GetValue( SortByProperty ); }
            set { SetValue( SortByProperty, value ); }
        }
        
        /// <summary>
        /// Registered under the name "SortBy" with the CLR wrapper above as its accessor; no
        /// default value or change callback is given, so it starts null.
        /// </summary>
        public static readonly DependencyProperty SortByProperty
            = DependencyProperty.Register("SortBy", typeof(String),
                typeof(SortableGridViewColumn));
    }

    /// <summary>
    /// Simple association between text shown in the GridViewColumn
    /// and associated StructuralSectionShape
    /// </summary>
    public class SectionShape
    {
        /// <summary>
        /// Default constructor. Construct a Custom SectionShape
        /// with Null name
        /// </summary>
        public SectionShape()
        {
            this.Name = null;
            // Custom here matches the dialog's own starting shape, so a parameterless SectionShape
            // carries the same value as an untouched dialog.
            this.Value = StructuralSectionShape.Custom;
        }

        /// <summary>
        /// Overloaded constructor. Construct a Custom SectionShape
        /// with a specified name for the section type
        /// </summary>
        /// <param name="name">String, potentially the result of
        /// the call LabelUtils.GetStructuralSectionShapeName</param>
        public SectionShape( string name )
        {
            this.Name = name;
            this.Value = StructuralSectionShape.Custom;
        }

        /// <summary>
        /// Overloaded constructor. Construct a SectionShape
        /// using the provided name and StructuralSectionShape
        /// </summary>
        /// <param name="name">String, potentially the result of
        /// the call LabelUtils.GetStructuralSectionShapeName</param>
        /// <param name="value">Value Revit associates with this 
        /// cross section type</param>
        public SectionShape( string name, StructuralSectionShape value )
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name
        {
            get;
            set;
        }
        /// <summary>
        /// The enum value that ButtonOkClick copies into the dialog's selected shape; Name is only
        /// what the list displays.
        /// </summary>
        public StructuralSectionShape Value
        {
            get;
            set;
        }
    }
}
