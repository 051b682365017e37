/*
 * Tests for the reinforcement numbering UI: the add-in's command binding, the partitions view
 * model and the sorting rules view model. Each test uses a fresh Document, which the constructor
 * seeds with rebar and fabric numbers. Numbers prints a schema as "sequence:low-high,…" so that a
 * save can be checked against one string. TaskDialog.NextResult and
 * NumberPaddingConverter.MinimumNumberOfDigits are static and are set by some tests, so Dispose
 * puts them back to Close and 1.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BIM.Numbering.UI.Partitioning;
using BIM.Numbering.UI.Sorting;
using Xunit;

namespace Tests
{
    public class BIMNumberingUITests : IDisposable
    {
        readonly Document document = new Document();

        public BIMNumberingUITests()
        {
            // Rebar A holds 1-3 and 7-8, leaving a gap at 4-6, and fabric D holds 1 and 3; these
            // gaps make HasGaps true at the start.
            Rebar.AddNumbers("A", new[] { 1, 2, 3, 7, 8 });
            Rebar.AddNumbers("B", new[] { 1, 2 });
            Rebar.AddNumbers("C", new[] { 10 });
            Fabric.AddNumbers("A", new[] { 4 });
            Fabric.AddNumbers("D", new[] { 1, 3 });
        }

        public void Dispose()
        {
            TaskDialog.NextResult = TaskDialogResult.Close;
            NumberPaddingConverter.MinimumNumberOfDigits = 1;
        }

        NumberingSchema Rebar { get { return NumberingSchema.GetNumberingSchema(document, NumberingSchemaTypes.StructuralNumberingSchemas.Rebar); } }
        NumberingSchema Fabric { get { return NumberingSchema.GetNumberingSchema(document, NumberingSchemaTypes.StructuralNumberingSchemas.ReinforcementFabric); } }

        static string Numbers(NumberingSchema schema)
        {
            // The seeded rebar schema prints as "A:1-3,7-8 B:1-2 C:10-10".
            return string.Join(" ", schema.GetNumberingSequences().Select(s => s + ":" + string.Join(",", schema.GetNumbers(s).Select(r => r.Low + "-" + r.High))));
        }

        static ReinforcementPartition Partition(ReinfPartitionsViewModel viewModel, string name)
        {
            // Single throws if no partition, or more than one, has the name.
            return viewModel.Partitions.Single(p => p.Name == name);
        }

        [Fact]
        public void CommandMayRunOnlyForAWritableIdleProjectDocument()
        {
            var uiControlled = new UIControlledApplication();
            var addIn = Host.StartClass<IExternalApplication>("BIM.Numbering.UI", "BIM.Numbering.UI.NumberingUIApplication");
            Assert.Equal(Result.Succeeded, addIn.OnStartup(uiControlled));
            AddInCommandBinding binding = uiControlled.GetAddInCommandBinding("ID_NUMBERING_REINF_PARTITIONS");
            var app = new UIApplication(uiControlled.ControlledApplication.Application);

            // With no active document the command may not run; the family, read-only and
            // open-transaction cases below are refused too.
            Assert.False(binding.AskCanExecute(app));
            Func<Document, bool> ask = d => { app.ActiveUIDocument = new UIDocument(d); return binding.AskCanExecute(app); };
            Assert.False(ask(new Document { IsFamilyDocument = true }));
            Assert.False(ask(new Document { IsReadOnly = true }));
            Assert.True(ask(document));
            // The transaction is started and disposed without a commit, so the document is busy
            // only inside the using block.
            using (var t = new Transaction(document, "open"))
            {
                t.Start();
                Assert.False(ask(document));
            }

            // Shutdown removes the binding the add-in made.
            addIn.OnShutdown(uiControlled);
            Assert.Null(uiControlled.GetAddInCommandBinding("ID_NUMBERING_REINF_PARTITIONS"));
        }

        [Fact]
        public void CommandTakenByAnotherAddInIsLeftToIt()
        {
            var uiControlled = new UIControlledApplication();
            // A binding for the same command made before startup belongs to another add-in.
            // Startup and shutdown still succeed, and that binding remains afterwards.
            AddInCommandBinding other = uiControlled.CreateAddInCommandBinding(RevitCommandId.LookupCommandId("ID_NUMBERING_REINF_PARTITIONS"));
            var addIn = Host.StartClass<IExternalApplication>("BIM.Numbering.UI", "BIM.Numbering.UI.NumberingUIApplication");
            Assert.Equal(Result.Succeeded, addIn.OnStartup(uiControlled));
            Assert.Equal(Result.Succeeded, addIn.OnShutdown(uiControlled));
            Assert.Same(other, uiControlled.GetAddInCommandBinding("ID_NUMBERING_REINF_PARTITIONS"));
        }

        [Fact]
        public void EditsAreSavedInOneTransactionAndReadBack()
        {
            var viewModel = new ReinfPartitionsViewModel(document);
            // Partitions are the union of both schemas' sequences: A, B and C from rebar, and A
            // and D from fabric.
            Assert.Equal(new[] { "A", "B", "C", "D" }, viewModel.Partitions.Select(p => p.Name));
            Assert.Equal("1-3, 7-8", Partition(viewModel, "A").Rebar.UsedNumberDetails);
            Assert.True(viewModel.HasGaps);
            Assert.False(Partition(viewModel, "C").Fabric.HasNumbers);

            // Trace: rebar A's five numbers from 5 with gaps closed give 5-9. "Z " is saved as Z.
            // Fabric D's 1 and 3 close to 1-2. Fabric A keeps 4, as only its rebar side has a new
            // start.
            Partition(viewModel, "A").Rebar.NewStartNumber = "5";
            Partition(viewModel, "A").IsClosingGaps = true;
            Partition(viewModel, "B").NewName = "Z ";
            Partition(viewModel, "D").IsClosingGaps = true;
            viewModel.NewMinimumNumberOfDigits = 2;

            Assert.True(viewModel.Save());
            // All the edits, in both schemas plus the digit count, go in through one transaction.
            Assert.Equal(new[] { "Reinforcement Numbers" }, document.CommittedTransactions);
            Assert.Equal("A:5-9 C:10-10 Z:1-2", Numbers(Rebar));
            Assert.Equal("A:4-4 D:1-2", Numbers(Fabric));
            Assert.Equal(2, NumberingSchema.GetMinimumNumberOfDigits(document));

            // The converter's digit count is static; it is set to the saved value so that the
            // reloaded details show as "05-09".
            NumberPaddingConverter.MinimumNumberOfDigits = viewModel.NewMinimumNumberOfDigits;
            viewModel.Load();
            Assert.Equal("05-09", Partition(viewModel, "A").Rebar.UsedNumberDetails);
            Assert.False(viewModel.HasGaps);
        }

        [Fact]
        public void EditsOfPartitionsHiddenByTheSearchAreSaved()
        {
            var viewModel = new ReinfPartitionsViewModel(document);
            // Without closing gaps the numbers shift by 4, keeping the gap: 1-3 and 7-8 become 5-7
            // and 11-12.
            Partition(viewModel, "A").Rebar.NewStartNumber = "5";
            // A is left out of the shown list, yet its edit is saved, because the saved edits are
            // not limited to the partitions shown.
            viewModel.Partitions = new System.Collections.ObjectModel.ObservableCollection<ReinforcementPartition>(viewModel.Partitions.Where(p => p.Name == "B")); // as a search for "B" leaves it

            Assert.True(viewModel.Save());
            Assert.Equal("A:5-7,11-12 B:1-2 C:10-10", Numbers(Rebar));
        }

        [Fact]
        public void RenamesOntoOtherSequencesAppendOrMergeAfterTheWarning()
        {
            var viewModel = new ReinfPartitionsViewModel(document);
            Partition(viewModel, "A").NewName = "N";
            Partition(viewModel, "B").NewName = "N";
            Partition(viewModel, "D").NewName = "C";

            // Cancelling the warning about renaming onto other sequences saves nothing and commits
            // no transaction.
            TaskDialog.NextResult = TaskDialogResult.Cancel;
            Assert.False(viewModel.Save());
            Assert.Empty(document.CommittedTransactions);

            TaskDialog.NextResult = TaskDialogResult.Ok;
            Assert.True(viewModel.Save());
            // Rebar A and B both become N: B's 1-2 are appended after A's last number, 8, as 9-10.
            // Fabric D becomes C, which fabric had no sequence for, so its 1 and 3 stay apart.
            Assert.Equal("C:10-10 N:1-3,7-10", Numbers(Rebar));
            Assert.Equal("C:1-1,3-3 N:4-4", Numbers(Fabric));
        }

        [Fact]
        public void RenameChainsAndSwapsAreRefused()
        {
            var viewModel = new ReinfPartitionsViewModel(document);
            Partition(viewModel, "A").NewName = "B";
            Partition(viewModel, "B").NewName = "A";
            // Even with the warning accepted, a swap of two names is refused, and every number
            // stays as seeded.
            TaskDialog.NextResult = TaskDialogResult.Ok;
            Assert.False(viewModel.Save());
            Assert.Empty(document.CommittedTransactions);
            Assert.Equal("A:1-3,7-8 B:1-2 C:10-10", Numbers(Rebar));
        }

        [Fact]
        public void BadStartNumbersAndNamesAreReported()
        {
            var partition = new ReinfPartitionsViewModel(document).Partitions.First();
            // The indexer returns the error text for a property, or null when the value is fine.
            Assert.Null(partition.Rebar["NewStartNumber"]);
            partition.Rebar.NewStartNumber = "0";
            Assert.Equal("Enter a number between 1 and " + NumberingSchema.MaximumStartingNumber + ".", partition.Rebar["NewStartNumber"]);
            partition.Rebar.NewStartNumber = "x";
            Assert.NotNull(partition.Rebar["NewStartNumber"]);
            // The fabric side of the same partition has its own start number and stays without an
            // error.
            Assert.Null(partition.Fabric["NewStartNumber"]);

            // A blank name gives no error, while a name containing '<' does.
            partition.NewName = " ";
            Assert.Null(partition["NewName"]);
            partition.NewName = "a<b";
            Assert.NotNull(partition["NewName"]);
        }

        [Fact]
        public void SortingFieldsComeFromTheSchemaCategoryAndAreSavedInATransaction()
        {
            var rebarCategory = new ElementId(BuiltInCategory.OST_Rebar);
            var shared = document.AddElement(new Element { Name = "Zone" });
            // The rebar category's filterable parameters are one built-in parameter and a shared
            // parameter element named Zone; the shape parameter comes after them in the available
            // fields.
            document.FilterableParameters[rebarCategory] = new[] { new ElementId((int)BuiltInParameter.REBAR_BAR_DIAMETER), shared.Id }.ToList();
            document.RebarShapeParameterIds.Add(new ElementId((int)BuiltInParameter.REBAR_SHAPE));

            var viewModel = new ReinfSortingRulesViewModel(document);
            var rebar = viewModel.SchemaRulesList.Single(s => s.SchemaName == "Rebar Number");
            Assert.Equal(new[] { "Rebar Bar Diameter", "Zone", "Rebar Shape" }, rebar.AvailableFields.Select(f => f.ParameterName));
            Assert.Empty(viewModel.SchemaRulesList.Single(s => s.SchemaName == "Fabric Number").AvailableFields);

            // Moving fields between the lists compares them, which Mono's DependencyObject can't do;
            // what the commands allow is asked here.
            Assert.True(rebar.AddSortingFieldsCommand.CanExecute(rebar.AvailableFields[0]));
            // Adding nothing, removing fields that are only available and not sorting, and moving
            // up the sorting fields while none has been added are all refused.
            Assert.False(rebar.AddSortingFieldsCommand.CanExecute(null));
            Assert.False(rebar.RemoveSortingFieldsCommand.CanExecute(rebar.AvailableFields.ToList()));
            Assert.False(rebar.MoveSortingFieldsUpCommand.CanExecute(rebar.SelectedSortingFields));

            // Saving the rules commits one transaction with its own name.
            viewModel.SaveDataCommand.Execute(null);
            Assert.Equal(new[] { "Edit Sorting Rules" }, document.CommittedTransactions);
        }
    }
}
