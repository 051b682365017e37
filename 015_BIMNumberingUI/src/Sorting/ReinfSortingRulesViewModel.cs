/*
 * Builds one sorting-rules view model for each numbering schema in the document and saves them all
 * together. The constructor fills SchemaRulesList from the document's numbering schemas and wires
 * SaveDataCommand to SaveData. SaveData runs each schema's own save command inside a single Revit
 * transaction, so the changes to all schemas are committed as one undoable edit.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Autodesk.Revit.DB;
using Autodesk.Revit.WPFFramework;
using BIM.Numbering.UI.Properties;

namespace BIM.Numbering.UI.Sorting
{
    public class ReinfSortingRulesViewModel : DependencyObject, IReinfSortingRulesViewModel
    {
        public static readonly DependencyProperty SchemaRulesListProperty =
            DependencyProperty.Register("SchemaRulesList",
                                    typeof(ObservableCollection<SchemaSortingRulesViewModel>),
                                    typeof(ReinfSortingRulesViewModel));

        private Document m_revitDocument;
        public ReinfSortingRulesViewModel(Document revitDocument)
        {
            m_revitDocument = revitDocument;
            SchemaRulesList = new ObservableCollection<SchemaSortingRulesViewModel>();

            // With no document, the list stays empty.
            if (m_revitDocument != null)
            {
                ICollection<ElementId> schemaIds = Autodesk.Revit.DB.NumberingSchema.GetSchemasInDocument(m_revitDocument);
                foreach (ElementId schemaId in schemaIds)
                {
                    Autodesk.Revit.DB.NumberingSchema numberingSchema = revitDocument.GetElement(schemaId)
                                                                        as Autodesk.Revit.DB.NumberingSchema;
                    // The element is cast with "as", so the child view model receives whatever
                    // that cast yields.
                    SchemaSortingRulesViewModel schemaRulesVM = new SchemaSortingRulesViewModel(numberingSchema);
                    SchemaRulesList.Add(schemaRulesVM);
                }
            }

            this.SaveDataCommand = new DelegateCommand(delegate(object param)
            {
                SaveData();
            });
        }

        private void SaveData()
        {
            using (Transaction transaction = new Transaction(m_revitDocument, Resources.String_EditSortingRules))
            {
                // The child save commands run inside this transaction, so they can modify the
                // document without opening their own.
                transaction.Start();
                try
                {
                    foreach (SchemaSortingRulesViewModel schemaRulesVM in this.SchemaRulesList)
                    {
                        schemaRulesVM.SaveDataCommand.Execute(null);
                    }
                    // Reached only if every schema saved; one failure means the whole set is left
                    // uncommitted.
                    transaction.Commit();
                }
                catch (System.Exception ex)
                {
                    // The exception is reported and not rethrown. Disposing the started,
                    // uncommitted transaction then rolls back every schema's changes.
                    ErrorMessageBox.Show(ex.Message);
                }
            }
        }

        public ObservableCollection<SchemaSortingRulesViewModel> SchemaRulesList
        {
            get { return (ObservableCollection<SchemaSortingRulesViewModel>)GetValue(SchemaRulesListProperty); }
            set { SetValue(SchemaRulesListProperty, value); }
        }

        public ICommand SaveDataCommand { get; private set; }
    }
}
