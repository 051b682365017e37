// 003/019/002: record a WinForms dialog's user actions into the journal, and play a journal back on a fresh dialog.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddInJournalClient;
using AddInJournaling;
using HostApplication = Autodesk.Revit.ApplicationServices.Application;

namespace Example
{
    /// <summary>An add-in's dialog as the host shows it: a button, a check box, a combo box and a checked list box.</summary>
    class JournalDemoForm : Form
    {
        /// <summary>
        /// The controls are public so the verbs can drive them directly; each gets an explicit
        /// Name, and their Top values stack them 30 apart.
        /// </summary>
        public Button buttonOk = new Button { Name = "buttonOk", Text = "OK", Top = 10 };
        public CheckBox checkBoxOption = new CheckBox { Name = "checkBoxOption", Text = "Option", Top = 40 };
        public ComboBox comboBoxKind = new ComboBox { Name = "comboBoxKind", Top = 70 };
        public CheckedListBox checkedListBoxLevels = new CheckedListBox { Name = "checkedListBoxLevels", Top = 100 };
        /// <summary>
        /// Counts clicks on buttonOk, so the printed state shows how many clicks a replay
        /// reproduced.
        /// </summary>
        public int Clicks;

        public JournalDemoForm()
        {
            Name = "JournalDemoForm";
            Text = "Journal demo (1.0)";
            comboBoxKind.Items.AddRange(new object[] { "Beam", "Column", "Brace" });
            checkedListBoxLevels.Items.AddRange(new object[] { "Level 1", "Level 2", "Level 3" });
            buttonOk.Click += (s, e) => Clicks++;
            Controls.AddRange(new Control[] { buttonOk, checkBoxOption, comboBoxKind, checkedListBoxLevels });
        }

        public override string ToString()
        {
            // One-line snapshot printed after record and after replay for comparison, e.g.
            // "clicks=1 option=Checked kind=2:Brace levels=Level 1;Level 3".
            return string.Format("clicks={0} option={1} kind={2}:{3} levels={4}", Clicks, checkBoxOption.CheckState,
                comboBoxKind.SelectedIndex, comboBoxKind.Text, string.Join(";", checkedListBoxLevels.CheckedItems.Cast<object>()));
        }
    }

    static partial class Program
    {
        [Verb("journal-record", "<journal file> <action>...: shows a dialog whose controls are journal controls and does the actions as its user (click, check, select:<index>, checkitem:<index>, text:<text>); prints the journal")]
        static int JournalRecord(string[] args)
        {
            if (args.Length < 1) { Console.WriteLine("journal-record needs a journal file"); return 1; }
            // Removes any earlier journal so the printed lines come from this run only;
            // File.Delete does not throw when the file is absent.
            File.Delete(args[0]);
            HostApplication.JournalPath = args[0];
            var form = new JournalDemoForm();
            // Actions run in Shown, once the window handle exists, because Record is given
            // form.Handle.
            form.Shown += (s, e) =>
            {
                WinformJournalManager.Record(form.Handle);
                foreach (string action in args.Skip(1))
                {
                    // Everything after the first colon: "text:a:b" gives "a:b", and "click" gives
                    // null.
                    string value = action.Contains(":") ? action.Substring(action.IndexOf(':') + 1) : null;
                    // Each action focuses its control first, as a user would before acting on it.
                    if (action == "click") { form.buttonOk.Focus(); form.buttonOk.PerformClick(); }
                    else if (action == "check") { form.checkBoxOption.Focus(); form.checkBoxOption.Checked = !form.checkBoxOption.Checked; }
                    else if (action.StartsWith("select:")) { form.comboBoxKind.Focus(); form.comboBoxKind.SelectedIndex = int.Parse(value); }
                    else if (action.StartsWith("checkitem:"))
                    {
                        int index = int.Parse(value);
                        form.checkedListBoxLevels.Focus();
                        form.checkedListBoxLevels.SetItemChecked(index, !form.checkedListBoxLevels.GetItemChecked(index));
                    }
                    else if (action.StartsWith("text:")) { form.comboBoxKind.Focus(); form.comboBoxKind.Text = value; typeof(ComboBox).GetMethod("OnTextUpdate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.comboBoxKind, new object[] { EventArgs.Empty }); }
                    // Lets the queued messages from this action be handled before the next action
                    // starts.
                    Application.DoEvents();
                }
                // Closing the dialog ends Application.Run inside RunAndPrint.
                form.Close();
            };
            return RunAndPrint(form);
        }

        [Verb("journal-replay", "<journal file> [interval ms]: plays the journal back on a fresh dialog through the playback driver; prints the dialog's state and the journal the replay writes")]
        static int JournalReplay(string[] args)
        {
            if (args.Length < 1) { Console.WriteLine("journal-replay needs a journal file"); return 1; }
            // The journal to play is loaded before the dialog exists.
            HostApplication.PlayJournal(args[0]);
            var form = new JournalDemoForm();
            var watch = new Timer { Interval = 50 };
            watch.Tick += (s, e) =>
            {
                // The timer checks every 50 ms; once no playback lines remain, it stops the timer
                // and the driver and closes the dialog.
                if (HostApplication.PlaybackLines.Count == 0)
                {
                    watch.Stop();
                    AddInJournalPlaybackDriver.StopPlayback();
                    form.Close();
                }
            };
            form.Shown += (s, e) =>
            {
                WinformJournalManager.Record(form.Handle);
                // The optional second argument is the playback interval in milliseconds, 0 when
                // absent.
                AddInJournalPlaybackDriver.StartPlayback(args.Length > 1 ? int.Parse(args[1]) : 0);
                watch.Start();
            };
            return RunAndPrint(form);
        }

        // Runs the dialog until it closes, then prints its state and the journal.
        static int RunAndPrint(JournalDemoForm form)
        {
            string state = null;
            // The state is taken in FormClosing, while the dialog and its controls are still open.
            form.FormClosing += (s, e) => state = form.ToString();
            Application.Run(form);
            Console.WriteLine("dialog: " + state);
            // Prints every journal line held after the run, whether it was written by recording or
            // by replay.
            foreach (string line in HostApplication.JournalLines)
                Console.WriteLine("journal " + line);
            return 0;
        }
    }
}
