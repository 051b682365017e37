/*
 * Tests that the journaling library records user actions on a WinForms dialog into the host's
 * journal and plays journal lines back onto a fresh dialog. Run shows a JournalForm in its own
 * message loop and starts recording on the form's handle in Shown. It then hands the form to the
 * test's action and reads the controls' State as the form closes. Recording tests act on the
 * controls directly. Playback tests instead queue lines in HostApplication.PlaybackLines, start
 * the playback driver and close the form from a 50 ms timer once that queue is empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AddInJournalClient;
using AddInJournaling;
using Xunit;
using HostApplication = Autodesk.Revit.ApplicationServices.Application;

namespace Tests
{
    public class AddInJournalingTests
    {
        /// <summary>
        /// Prefix of every journal line for this dialog: the window kind, then the form's Name and
        /// Text, with the Text's parentheses, dot and comma escaped by a backslash, and a closing
        /// dot before the control part.
        /// </summary>
        const string Path = @"WinformWindow(JournalForm,Levels \(1\.0\)\, copy).";

        /// <summary>
        /// One control of each kind the tests journal, stacked by Top (0, 30, 60, 90) so that none
        /// covers another.
        /// </summary>
        class JournalForm : Form
        {
            public Button ok = new Button { Name = "ok" };
            public CheckBox option = new CheckBox { Name = "option", Top = 30 };
            public ComboBox kind = new ComboBox { Name = "kind", Top = 60 };
            public CheckedListBox levels = new CheckedListBox { Name = "levels", Top = 90 };
            public int clicks;

            public JournalForm()
            {
                Name = "JournalForm";
                Text = "Levels (1.0), copy";
                kind.Items.AddRange(new object[] { "Beam", "Column" });
                levels.Items.AddRange(new object[] { "Level 1", "Level 2" });
                // Counting clicks lets State show whether a replayed Click line really raised the
                // button's Click event.
                ok.Click += (s, e) => clicks++;
                Controls.AddRange(new Control[] { ok, option, kind, levels });
            }

            /// <summary>
            /// Example: "1 Unchecked 1 Column Checked" means one click, option unchecked, kind at
            /// index 1 showing Column, and the second level checked. A fresh form reads "0
            /// Unchecked -1  Unchecked", with two spaces because kind.Text is empty.
            /// </summary>
            public string State => $"{clicks} {option.CheckState} {kind.SelectedIndex} {kind.Text} {levels.GetItemCheckState(1)}";
        }

        /// <summary>
        /// Application.Run blocks until the form closes, so onShown must close the form itself or
        /// arrange for it to be closed.
        /// </summary>
        static string Run(Action<JournalForm> onShown)
        {
            var form = new JournalForm();
            string state = null;
            // Recording starts in Shown, once the handle exists, and before onShown runs, so the
            // test's actions fall inside the recording.
            form.Shown += (s, e) => { WinformJournalManager.Record(form.Handle); onShown(form); };
            // State is taken in FormClosing, while the controls still hold their values, and
            // returned once Application.Run ends.
            form.FormClosing += (s, e) => state = form.State;
            Application.Run(form);
            return state;
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this clears the static journal, playback
        /// queue and journal path before every test.
        /// </summary>
        public AddInJournalingTests()
        {
            HostApplication.JournalPath = null;
            HostApplication.JournalLines.Clear();
            HostApplication.PlaybackLines.Clear();
        }

        [Fact]
        public void UserActionsAreRecordedAndChangesByCodeAreNot()
        {
            string state = Run(form =>
            {
                form.option.Checked = true; // not focused: the add-in's own change
                // Focusing a control before changing it is what marks the change as a user action;
                // without Focus the change is left out, as with the first change to option.
                form.ok.Focus(); form.ok.PerformClick();
                form.kind.Focus(); form.kind.SelectedIndex = 1;
                form.levels.Focus(); form.levels.SetItemChecked(1, true);
                form.option.Focus(); form.option.Checked = false;
                form.Close();
            });
            // Trace: one click; option checked by code, then unchecked by the user; kind at 1
            // (Column); the second level checked.
            Assert.Equal("1 Unchecked 1 Column Checked", state);
            // Four lines in the order of the focused actions; the unfocused first check of option
            // is missing.
            Assert.Equal(new[] { Path + "WinformButton(ok).Click()", Path + "WinformComboBox(kind).SelectItem(1,Column)",
                Path + "WinformCheckedListBox(levels).CheckItem(1,Level 2,Checked)", Path + "WinformCheckBox(option).Check(Unchecked)" },
                HostApplication.JournalLines);
        }

        [Fact]
        public void TimedPlaybackReplaysTheRecordedLinesOnAFreshDialog()
        {
            string[] recorded = { Path + "WinformButton(ok).Click()", Path + "WinformCheckBox(option).Check(Checked)",
                Path + "WinformComboBox(kind).SelectItem(1,Column)", Path + "WinformCheckedListBox(levels).CheckItem(1,Level 2,Checked)" };
            foreach (string line in recorded)
                HostApplication.PlaybackLines.Enqueue(line);
            string state = Run(form =>
            {
                // Playback starts after recording is on, so the replayed actions are journaled
                // again and can be compared with the queued lines.
                AddInJournalPlaybackDriver.StartPlayback(-10);
                // A WinForms timer ticks on the UI thread, so it can stop playback and close the
                // form without marshalling; closing ends Run.
                var watch = new Timer { Interval = 50 };
                watch.Tick += (s, e) => { if (HostApplication.PlaybackLines.Count == 0) { watch.Stop(); AddInJournalPlaybackDriver.StopPlayback(); form.Close(); } };
                watch.Start();
            });
            // Unlike the recording test, option ends Checked, because the replayed line checks it
            // and nothing unchecks it.
            Assert.Equal("1 Checked 1 Column Checked", state);
            // The replayed user actions are journaled again, as the host's new journal.
            Assert.Equal(recorded, HostApplication.JournalLines);
        }

        /// <summary>
        /// Each entry disagrees with the dialog: there is no control named apply, item 1 of kind is
        /// Column rather than Girder, and item 0 of levels is Level 1 rather than Level 2.
        /// </summary>
        [Theory]
        [InlineData("WinformButton(apply).Click()", "' Fatal error: Can't find WinForm Control with name:apply")]
        [InlineData("WinformComboBox(kind).SelectItem(1,Girder)", "' Fatal error: Text of Selection not match [Column] != [Girder]")]
        [InlineData("WinformCheckedListBox(levels).CheckItem(0,Level 2,Checked)", "' Fatal error: Text of Checked Item not match [Level 1] != [Level 2]")]
        public void ReplayOfAMissingControlOrAnotherTextEndsInAFatalError(string entry, string error)
        {
            HostApplication.PlaybackLines.Enqueue(Path + entry);
            string state = Run(form =>
            {
                AddInJournalPlaybackDriver.StartPlayback(0);
                var watch = new Timer { Interval = 50 };
                watch.Tick += (s, e) => { if (HostApplication.PlaybackLines.Count == 0) { watch.Stop(); AddInJournalPlaybackDriver.StopPlayback(); form.Close(); } };
                watch.Start();
            });
            // The state equals that of a fresh form: a mismatched line changes nothing, and the
            // error is the last journal line.
            Assert.Equal("0 Unchecked -1  Unchecked", state);
            Assert.Equal(error, HostApplication.JournalLines.Last());
        }

        [Fact]
        public void ReplayOfASelectionRecordedAsMinusOneClearsTheSelection()
        {
            HostApplication.PlaybackLines.Enqueue(Path + "WinformComboBox(kind).SelectItem(1,Column)");
            // An index of -1 with empty text clears kind's selection after the line before has set
            // it to Column.
            HostApplication.PlaybackLines.Enqueue(Path + "WinformComboBox(kind).SelectItem(-1,)");
            // The same clearing line aimed at the checked list box leaves it unchanged and logs no
            // error.
            HostApplication.PlaybackLines.Enqueue(Path + "WinformCheckedListBox(levels).SelectItem(-1,)");
            string state = Run(form =>
            {
                AddInJournalPlaybackDriver.StartPlayback(0);
                var watch = new Timer { Interval = 50 };
                watch.Tick += (s, e) => { if (HostApplication.PlaybackLines.Count == 0) { watch.Stop(); AddInJournalPlaybackDriver.StopPlayback(); form.Close(); } };
                watch.Start();
            });
            Assert.Equal("0 Unchecked -1  Unchecked", state);
            Assert.DoesNotContain(HostApplication.JournalLines, l => l.StartsWith("' Fatal error"));
        }

        [Fact]
        public void InstructionLinesAreParsedAndUnknownMethodsRefused()
        {
            // Only lines for the AddInJournaling class are taken. A taken line returns true even
            // when its argument fails, with the failure written to the journal instead.
            Assert.False(AddInJournalInstruction.Parse("Other.Sleep(10)"));
            Assert.True(AddInJournalInstruction.Parse("AddInJournaling.Sleep(10)"));
            // Sleep accepts a plain number or a time span whose dot is escaped as in journal
            // lines; neither logs a time format error.
            Assert.True(AddInJournalInstruction.Parse(@"AddInJournaling.Sleep(0:00:00\.01)"));
            Assert.DoesNotContain(HostApplication.JournalLines, l => l.Contains("time format"));
            // An argument that is neither a number nor a time span still parses, but logs a fatal
            // time format error.
            Assert.True(AddInJournalInstruction.Parse("AddInJournaling.Sleep(soon)"));
            Assert.Contains(HostApplication.JournalLines, l => l.StartsWith("' Fatal error: The time format input"));
            // Cleared so that the first journal line is the one written for the unknown method.
            HostApplication.JournalLines.Clear();
            Assert.True(AddInJournalInstruction.Parse("AddInJournaling.Wait(10)"));
            Assert.StartsWith("' Fatal error: System.MissingMethodException", HostApplication.JournalLines[0]);
            // The exception's stack goes in as comment lines: none is taken for an entry to play back.
            Assert.True(HostApplication.JournalLines.Count > 1 && HostApplication.JournalLines.All(l => l.StartsWith("'")));
        }
    }
}
