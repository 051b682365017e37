// Stand-in for the CAD host's task dialog: it prints its title and text and answers with the
// result a run has set (Close when none is set).
using System;

namespace Autodesk.Revit.UI
{
    public enum TaskDialogResult { None = 0, Ok = 1, Cancel = 2, Retry = 4, Yes = 6, No = 7, Close = 8 }

    public partial class TaskDialog
    {
        public TaskDialog(string title) { Title = title; }
        public string Title { get; set; }
        public string MainInstruction { get; set; }
        public string MainContent { get; set; }
        /// <summary>The answer every shown dialog gives (the run's part).</summary>
        public static TaskDialogResult NextResult { get; set; } = TaskDialogResult.Close;

        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            return new TaskDialog(title) { MainInstruction = mainInstruction }.Show();
        }

        public TaskDialogResult Show()
        {
            Console.WriteLine("[TaskDialog] " + Title + ": " + MainInstruction + (string.IsNullOrEmpty(MainContent) ? "" : " | " + MainContent));
            return NextResult;
        }
    }
}
