/*
 * Turns a double-click on the section shape list into a recorded click on the dialog's OK button,
 * so journal replay accepts the dialog the same way the live double-click does.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Autodesk.Revit.UI.Events;
using SectionProperties;

namespace AddInJournalClient
{
    [JournalControl(typeof(SectionProperties.ListViewControl))]
    public class WPFJournalTreeViewControl : WPFJournalControl
    {
        public override void AddEventHandlers()
        {
            AddEventHandler(Control.MouseDoubleClickEvent, "OnDoubleClick");
        }

        /// <summary>
        /// Climbs the visual parents from the list control through a UserControl and four Grids to
        /// the dialog; if the dialog's nesting changes, a cast fails and the double-click goes
        /// unrecorded.
        /// </summary>
        public void OnDoubleClick(object sender, MouseEventArgs e)
        {
            var codeBlock = Get<SectionProperties.ListViewControl>();
            var mainDialogUserControl = codeBlock.Parent as UserControl;
            if (null == mainDialogUserControl) return;

            var contentGrid = mainDialogUserControl.Parent as Grid;
            if (null == contentGrid) return;

            var contentGridLeft = contentGrid.Parent as Grid;
            if (null == contentGridLeft) return;

            var contentGridRight = contentGridLeft.Parent as Grid;
            if (null == contentGridRight) return;

            var layoutGrid = contentGridRight.Parent as Grid;
            if (null == layoutGrid) return;

            var contentDlg = layoutGrid.Parent as SectionProperties.SectionPropertiesBrowser;
            if (null == contentDlg) return;

            Record( contentDlg.buttonOk, "Click" );
        }
    }
}
