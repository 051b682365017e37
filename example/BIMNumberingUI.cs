// 015: the numbering add-in. "numbering-command" starts it and asks its command binding whether the
// partitions command may run for several stand-in documents; "numbering" loads rebar and fabric
// sequences into a document's numbering schemas, applies the user's edits through the partitions
// view model and saves them through its serializer, printing the sequences before and after.
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BIM.Numbering.UI.Partitioning;

namespace Example
{
    static partial class Program
    {
        /// <summary>
        /// Returns 0 on every path that reaches the end. Each AskCanExecute answer is printed after
        /// its case's label, so the output has one line per case.
        /// </summary>
        [Verb("numbering-command", ": starts the numbering add-in and asks whether its partitions command may run for a family, read-only, busy and plain project document")]
        static int NumberingCommand(string[] args)
        {
            var uiControlled = new UIControlledApplication();
            var addIn = CreateStartClass<IExternalApplication>("BIM.Numbering.UI", "BIM.Numbering.UI.NumberingUIApplication");
            Console.WriteLine("OnStartup: " + addIn.OnStartup(uiControlled));
            AddInCommandBinding binding = uiControlled.GetAddInCommandBinding("ID_NUMBERING_REINF_PARTITIONS");
            Console.WriteLine("bound ID_NUMBERING_REINF_PARTITIONS: " + (binding != null));
            var app = new UIApplication(uiControlled.ControlledApplication.Application);
            Console.WriteLine("no document: " + binding.AskCanExecute(app));
            var documents = new[]
            {
                Tuple.Create("family document", new Document { IsFamilyDocument = true }),
                Tuple.Create("read-only project", new Document { IsReadOnly = true }),
                Tuple.Create("project in a transaction", new Document()),
                Tuple.Create("project", new Document()),
            };
            // The transaction on the third document is started and never committed, so only that
            // document is asked while a transaction is open. The fourth document is otherwise the
            // same and shows the contrast.
            new Transaction(documents[2].Item2, "open").Start();
            foreach (var d in documents)
            {
                // Replacing ActiveUIDocument on each pass is what makes the same binding judge a
                // different document.
                app.ActiveUIDocument = new UIDocument(d.Item2);
                Console.WriteLine(d.Item1 + ": " + binding.AskCanExecute(app));
            }
            Console.WriteLine("OnShutdown: " + addIn.OnShutdown(uiControlled));
            Console.WriteLine("bound after shutdown: " + (uiControlled.GetAddInCommandBinding("ID_NUMBERING_REINF_PARTITIONS") != null));
            return 0;
        }

        [Verb("numbering", "<sequences file> [rename OLD NEW] [start rebar|fabric NAME N] [close-gaps NAME] [digits N] [yes]: lines of the file are 'rebar|fabric<TAB>partition<TAB>1-3,7'")]
        static int Numbering(string[] args)
        {
            // Code 1 means bad usage or an unknown edit, 2 means a refused edit or a failed save,
            // and 0 means the save succeeded.
            if (args.Length < 1) { Console.WriteLine("numbering needs a sequences file"); return 1; }
            var document = new Document();
            // Blank and whitespace-only lines are skipped. Every other line needs three
            // tab-separated cells, or cells[2] throws.
            foreach (string line in File.ReadAllLines(args[0]).Where(l => l.Trim().Length > 0))
            {
                string[] cells = line.Split('\t');
                // Any first cell other than "fabric", including a misspelling, goes to the rebar
                // schema.
                string schemaType = cells[0] == "fabric" ? NumberingSchemaTypes.StructuralNumberingSchemas.ReinforcementFabric : NumberingSchemaTypes.StructuralNumberingSchemas.Rebar;
                NumberingSchema.GetNumberingSchema(document, schemaType).AddNumbers(cells[1], cells[2].Split(',').SelectMany(r =>
                {
                    // The range "1-3" splits into "1" and "3" and yields 1, 2, 3. A single "7" has
                    // one end, so low and high are both 7 and it yields 7. "3-1" gives a count of
                    // -1, and Enumerable.Range throws.
                    string[] ends = r.Split('-');
                    int low = int.Parse(ends[0]), high = int.Parse(ends[ends.Length - 1]);
                    return Enumerable.Range(low, high - low + 1);
                }));
            }

            // As the window does: numbers are padded to the document's minimum number of digits.
            var viewModel = new ReinfPartitionsViewModel(document);
            NumberPaddingConverter.MinimumNumberOfDigits = viewModel.NewMinimumNumberOfDigits;
            PrintPartitions("before", viewModel);
            // Edits run in the order given, and each takes its operands with ++i. A missing
            // operand therefore throws IndexOutOfRangeException instead of printing a message.
            for (int i = 1; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "rename": Partition(viewModel, args[++i]).NewName = args[++i]; break;
                    case "start":
                        string kind = args[++i];
                        // The kind is any text: "fabric" picks the fabric numbers and anything
                        // else picks rebar. The start number stays a string until the check at 85.
                        ReinforcementPartition p = Partition(viewModel, args[++i]);
                        (kind == "fabric" ? p.Fabric : p.Rebar).NewStartNumber = args[++i];
                        break;
                    case "close-gaps": Partition(viewModel, args[++i]).IsClosingGaps = true; break;
                    case "digits": viewModel.NewMinimumNumberOfDigits = int.Parse(args[++i]); break;
                    // Sets TaskDialog.NextResult before Save at 88, wherever "yes" stands among
                    // the edits.
                    case "yes": TaskDialog.NextResult = TaskDialogResult.Ok; break;
                    default: Console.WriteLine("unknown edit: " + args[i]); return 1;
                }
            }

            foreach (ReinforcementPartition p in viewModel.Partitions)
            {
                // The ?? chain reports only the first error of a partition: its name, then its
                // rebar start number, then its fabric start number. The partition is valid only
                // when every indexer returns null.
                string error = p[ReinforcementPartition.NewNameProperty.Name] ?? p.Rebar["NewStartNumber"] ?? p.Fabric["NewStartNumber"];
                // The first refused partition ends the verb with code 2 before Save, so none of
                // the edits is stored.
                if (error != null) { Console.WriteLine("refused: " + error); return 2; }
            }
            bool saved = viewModel.Save();
            Console.WriteLine("saved: " + saved + (saved ? " (transaction '" + document.CommittedTransactions.Last() + "')" : ""));
            // The digits edit may have changed the view model's value, so the converter is set
            // again before Load re-reads the partitions. The "after" list then shows what was
            // stored.
            NumberPaddingConverter.MinimumNumberOfDigits = viewModel.NewMinimumNumberOfDigits;
            viewModel.Load();
            PrintPartitions("after", viewModel);
            return saved ? 0 : 2;
        }

        /// <summary>
        /// First throws InvalidOperationException when no partition has that name.
        /// </summary>
        static ReinforcementPartition Partition(ReinfPartitionsViewModel viewModel, string name)
        {
            return viewModel.Partitions.First(p => p.Name == name);
        }

        static void PrintPartitions(string title, ReinfPartitionsViewModel viewModel)
        {
            Console.WriteLine(title + " (minimum digits " + viewModel.NewMinimumNumberOfDigits + "):");
            // A kind without numbers prints "-" in place of its used-number details.
            foreach (ReinforcementPartition p in viewModel.Partitions)
                Console.WriteLine("  '" + p.Name + "' rebar " + (p.Rebar.HasNumbers ? p.Rebar.UsedNumberDetails : "-") + " fabric " + (p.Fabric.HasNumbers ? p.Fabric.UsedNumberDetails : "-"));
        }
    }
}
