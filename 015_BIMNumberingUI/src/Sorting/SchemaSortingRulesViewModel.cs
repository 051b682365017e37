using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.WPFFramework;
using System.Windows;
using System.Collections.Specialized;
using System.Windows.Input;
using Autodesk.Revit.DB.Structure;

namespace BIM.Numbering.UI.Sorting
{
    public class SchemaSortingRulesViewModel : DependencyObject, ISchemaSortingRulesViewModel
    {
        private NumberingSchema m_schema = null;
        
        #region Public overrides

        public override string ToString()
        {
            return SchemaName ?? base.ToString();
        }

        #endregion

        #region Constructor

        public SchemaSortingRulesViewModel(NumberingSchema schema)
        {
            m_schema = schema;
            if (m_schema != null)
            {
                SortingFields = new ObservableCollection<ParameterSortingField>(LoadSortingFieldsFromSchema(m_schema));
                SelectedSortingFields = new ObservableCollection<ParameterSortingField>();
                AvailableFields = new ObservableCollection<ParameterSortingField>(GetAvailableFieldsForSchema(m_schema, SortingFields));
                SelectedAvailableFields = new ObservableCollection<ParameterSortingField>();
            }
            SetupCommands();
            SelectedAvailableFields.CollectionChanged += new NotifyCollectionChangedEventHandler(OnSelectedAvailableFieldsCollectionChanged);
            SelectedSortingFields.CollectionChanged += new NotifyCollectionChangedEventHandler(OnSelectedSortingFieldsCollectionChanged);
        }
        #endregion

        #region Private methods

        //Returns the sorting fields stored for the numbering schema. No fields are stored
        //at present, so the resulting collection is empty.
        private IEnumerable<ParameterSortingField> LoadSortingFieldsFromSchema(NumberingSchema schema)
        {
            List<ParameterSortingField> sortingFields = new List<ParameterSortingField>();

            return sortingFields;
        }

        //Stores the sorting fields in the numbering schema. Nothing is persisted at present.
        private void SaveSortingFieldsToSchema(NumberingSchema schema, IEnumerable<ParameterSortingField> sortingFields)
        {
        }

        //Retrieves all parameters from the given numbering schema category which are not part
        //of the excludedFields list.
        private IEnumerable<ParameterSortingField> GetAvailableFieldsForSchema(NumberingSchema schema, IEnumerable<ParameterSortingField> excludedFields)
        {
            HashSet<ElementId> excluded = new HashSet<ElementId>(from x in excludedFields select x.ParameterId);
            List<ParameterSortingField> availableFields = new List<ParameterSortingField>();

            List<ElementId> bic;
            if (schema.Name == "Rebar Number")
            {
                bic = new List<ElementId>() { new ElementId(BuiltInCategory.OST_Rebar) };
            }
            else if (schema.Name == "Fabric Number")
            {
                bic = new List<ElementId>() { new ElementId(BuiltInCategory.OST_FabricReinforcement) };
            }
            else
            {
                bic = new List<ElementId>();
            }
            List<ElementId> parameters = ParameterFilterUtilities.GetFilterableParametersInCommon(m_schema.Document, bic).ToList();

            if (bic.Count == 1 && bic[0].Equals(new ElementId(BuiltInCategory.OST_Rebar)))
            {
                //Get rebar parameters and add them to the available parameters list.
                parameters.AddRange(RebarShapeParameters.GetAllRebarShapeParameters(m_schema.Document).Distinct());
            }

            if (parameters != null)
            {
                //Exclude parameters that the user has already selected for grouping.
                foreach (ElementId parameter in parameters)
                {
                    if (!excluded.Contains(parameter))
                    {
                        availableFields.Add(new ParameterSortingField(schema.Document, parameter, false, false));
                    }
                }
            }

            return availableFields;
        }

        private void SetupCommands()
        {
            //This command handles saving changes to the data model (here the numbering schema element).
            SaveDataCommand = new DelegateCommand((param) =>
            {
                //Hand the sorting fields over to the numbering schema save routine.
                SaveSortingFieldsToSchema(m_schema, SortingFields);
            });

            //This commands raises the selected elements in the sortingFields listview one level up.
            MoveSortingFieldsUpCommand = new DelegateCommand((param) =>
            {
                IEnumerable<int> sortedIndices = from x in (GetListOfFieldsFromParameter(param)) select SortingFields.IndexOf(x);
                foreach (int index in sortedIndices.OrderBy(x => x))
                {
                    if (index > 0)
                    {
                        //Since we use an observable collection as the backend for the ListView,
                        //simply issuing the Move() command, updates the ListView accordingly.
                        SortingFields.Move(index, index - 1);
                    }
                }
            }, (param) =>
            {
                List<ParameterSortingField> selectedFields = GetListOfFieldsFromParameter(param);
                if (selectedFields.Count() == 0) return false;
                int minIndex = selectedFields.Min(x => SortingFields.IndexOf(x));
                return (minIndex > 0);
            });

            //This commands lowers the selected elements in the sortingFields listview one level down.
            MoveSortingFieldsDownCommand = new DelegateCommand((param) =>
            {
                IEnumerable<int> sortedIndices = from x in (GetListOfFieldsFromParameter(param)) select SortingFields.IndexOf(x);
                foreach (int index in sortedIndices.OrderByDescending(x => x))
                {
                    if (index < SortingFields.Count - 1)
                    {
                        //Since we use an observable collection as the backend for the ListView,
                        //simply issuing the Move() command, updates the ListView accordingly.
                        SortingFields.Move(index, index + 1);
                    }
                }
            }, (param) =>
            {
                List<ParameterSortingField> selectedFields = GetListOfFieldsFromParameter(param);
                if (selectedFields.Count() == 0) return false;
                int maxIndex = selectedFields.Max(x => SortingFields.IndexOf(x));
                return (maxIndex < (SortingFields.Count - 1));
            });

            //This command transfers selected fields from the AvailableFields listview (i. e. the ones
            //that can be selected for the sorting) to the SortingFields listview (i. e. the ones that
            //have actually been selected for sorting).
            AddSortingFieldsCommand = new DelegateCommand((param) =>
            {
                List<ParameterSortingField> fields = GetListOfFieldsFromParameter(param);
                foreach (ParameterSortingField field in fields)
                {
                    if (!field.IsSelectedForSorting)
                    {
                        AvailableFields.Remove(field);
                        field.IsSelectedForSorting = true;
                        SortingFields.Add(field);
                    }
                }
                ((DelegateCommand)AddSortingFieldsCommand).RaiseCanExecuteChanged();
            },
            (param) => 
            {
                List<ParameterSortingField> fields = GetListOfFieldsFromParameter(param);
                if (fields.Count() == 0) return false;
                return !(from x in fields where x.IsSelectedForSorting == true select x).Any();
            });

            //This command moves fields from the SortingFields collection (the fields which have
            //been selected to be used in sorting) back to the AvailableFields collection (the 
            //fields that can be selected for sorting).
            RemoveSortingFieldsCommand = new DelegateCommand((param) =>
            {
                List<ParameterSortingField> fields = GetListOfFieldsFromParameter(param);
                foreach (ParameterSortingField field in fields)
                {
                    if (field.IsSelectedForSorting)
                    {
                        SortingFields.Remove(field);
                        field.IsSelectedForSorting = false;
                        AvailableFields.Add(field);
                    }
                }
                ((DelegateCommand)AddSortingFieldsCommand).RaiseCanExecuteChanged();
            }, (param) =>
            {
                List<ParameterSortingField> fields = GetListOfFieldsFromParameter(param);
                if (fields.Count() == 0) return false;
                return fields.All(x => x.IsSelectedForSorting);
            });
        }

        //Allows to get a uniform list from the ListView.SelectedItems property (which might be
        //null or a plain object rather than a collection if no object is selected or the control
        //does not support multi selection, respectively).
        private List<ParameterSortingField> GetListOfFieldsFromParameter(object param)
        {
            List<ParameterSortingField> selectedFields = null;
            if (param is System.Collections.IEnumerable)
            {
                selectedFields = (param as System.Collections.IEnumerable).OfType<ParameterSortingField>().ToList();
            }
            else if (param is ParameterSortingField)
            {
                selectedFields = new List<ParameterSortingField>();
                selectedFields.Add((ParameterSortingField)param);
            }
            else
            {
                selectedFields = new List<ParameterSortingField>();
            }
            return selectedFields;
        }

        #endregion

        #region Event handlers

        //This method is invoked when the selection in the SortingFields listview changes
        private void OnSelectedSortingFieldsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ((DelegateCommand)MoveSortingFieldsUpCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)MoveSortingFieldsDownCommand).RaiseCanExecuteChanged();
            ((DelegateCommand)RemoveSortingFieldsCommand).RaiseCanExecuteChanged();
        }

        //This method is invoked when the selection in the AvailableFields listview changes
        private void OnSelectedAvailableFieldsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ((DelegateCommand)AddSortingFieldsCommand).RaiseCanExecuteChanged();
        }

        #endregion

        #region Public Interface

        public string SchemaName
        {
            get
            {
                if (m_schema == null) return null;
                return m_schema.Name;
            }
        }

        public ObservableCollection<ParameterSortingField> AvailableFields { get; private set; }
        public ObservableCollection<ParameterSortingField> SelectedAvailableFields { get; private set; }
        public ObservableCollection<ParameterSortingField> SortingFields { get; private set; }
        public ObservableCollection<ParameterSortingField> SelectedSortingFields { get; private set; }

        public ICommand SaveDataCommand { get; private set; }
        public ICommand MoveSortingFieldsUpCommand { get; private set; }
        public ICommand MoveSortingFieldsDownCommand { get; private set; }
        public ICommand AddSortingFieldsCommand { get; private set; }
        public ICommand RemoveSortingFieldsCommand { get; private set; }

        #endregion
    }
}
