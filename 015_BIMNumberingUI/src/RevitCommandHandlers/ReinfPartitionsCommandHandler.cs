/*
 * Opens the reinforcement partitions dialog from a Revit command, on top of Revit's main window.
 * It is allowed only when the active document is a project that can be edited and has no
 * transaction open. On the first run the window is centred over Revit's main window. Its placement
 * is then kept in a static field, so later runs in the same session reopen it where it was left.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.WPFFramework;
using BIM.Numbering.UI.Partitioning;
using BIM.Numbering.UI.Properties;

namespace BIM.Numbering.UI.RevitCommandHandlers
{
    public class ReinfPartitionsCommandHandler : RevitCommandHandler
    {
        private static ReinfPartitionsWindowInfo m_windowInfo = null;
        /// <summary>
        /// Passed to the base class, which binds to the Revit command with this id; it also makes
        /// up the window's second constructor argument.
        /// </summary>
        private static readonly string REVIT_COMMAND_ID = "ID_NUMBERING_REINF_PARTITIONS"; 
        public ReinfPartitionsCommandHandler()
            : base(REVIT_COMMAND_ID)
        { }

        protected override bool CanExecuteCommand(UIApplication uiApp)
        {
            if (uiApp.ActiveUIDocument != null)
            {
                Document document = uiApp.ActiveUIDocument.Document;
                // IsModifiable is true while a transaction is open, so the command stays disabled
                // during another edit.
                return !document.IsFamilyDocument && !document.IsReadOnly && !document.IsModifiable;
            }
            return false;
        }

        protected override void ExecuteCommand(UIApplication uiApp)
        {
            if(uiApp == null)
                return;

            if(uiApp.ActiveUIDocument == null)
                return;

            Document document = uiApp.ActiveUIDocument.Document;
            if (document == null)
                return;

            // Stays zero if the current process is not found; it is then used both for centring
            // and as the owner handle.
            IntPtr parentHandle = new IntPtr();
            Process thisProcess = Process.GetCurrentProcess();
            if (thisProcess != null)
            {
                parentHandle = thisProcess.MainWindowHandle;
            }

            ReinfPartitionsWindow window = null;
            try
            {
                // The view model gets the document, and the second argument is "H" followed by the
                // command id.
                window = new ReinfPartitionsWindow(
                    new ReinfPartitionsViewModel(document),
                    string.Format("H{0}", REVIT_COMMAND_ID)
                );
                
                if (m_windowInfo != null)
                {
                    window.WindowInfo = m_windowInfo;
                }
                else
                {
                    Rect parentSize = WindowsUtils.GetWindowRect(parentHandle);
                    // Centres horizontally within the parent. For example, a parent with Left 100
                    // and Width 1600 and a window Width of 600 gives (1600 - 600) / 2 + 100 = 600.
                    window.Left = (parentSize.Width - window.Width) / 2 + parentSize.Left;
                    window.Top = (parentSize.Height - window.Height) / 2 + parentSize.Top;
                }

                // Setting the Win32 owner keeps the modal dialog above Revit's main window.
                new WindowInteropHelper(window).Owner = parentHandle;
                window.ShowDialog();

                // Read only after ShowDialog returns, so the stored value reflects where the user
                // left the window.
                m_windowInfo = window.WindowInfo;
            }
            catch
            {
                ErrorMessageBox.Show(Resources.String_ErrorOpeningDialog);
            }
            finally
            {
                // Reached after an exception too, so a window left open by a failure is closed.
                if (window != null && window.IsVisible)
                {
                    window.Close();
                }
            }
        }
    }
}
