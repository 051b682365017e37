/*
 * Makes a WPF window look and behave like a modal dialog by rewriting its native Win32 styles once
 * its handle exists. The constructor removes the taskbar button. OnSourceInitialized then adds a
 * dialog frame, drops the minimize and maximize boxes, clears both window icons and forces the
 * frame to be redrawn. Last, it hooks the window's message stream so the help message goes to the
 * virtual OnContextHelp, which subclasses override to claim it.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Autodesk.Revit.WPFFramework
{
    /// <summary>
    /// A modal window that doesn't show in taskbar and has no system menu.
    /// </summary>
    public class ChildWindow : Window
    {
        public ChildWindow()
        {
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Initializes the modal window so that it has no system menu icon and doesn't show in Windows' task manager.
        /// Their creation introduces flashing on some machine with vector graphics drivers.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The native handle read below exists only after the window source is initialized, so
            // the style changes must run here and not in the constructor.
            base.OnSourceInitialized(e);

            const int WS_MINIMIZEBOX = 0x20000;
            const int WS_MAXIMIZEBOX = 0x10000;
            // 0x80000000 is above int.MaxValue, so the cast has to be unchecked; it keeps the same
            // bit pattern as a negative int.
            const int WS_POPUP = unchecked((int)0x80000000);
            const int WS_CAPTION = 0xC00000;
            const int WS_EX_DLGMODALFRAME = 0x0001;

            WindowInteropHelper modalWindowInteropHelper = new WindowInteropHelper(this);
            IntPtr hWnd = modalWindowInteropHelper.Handle;

            // Add WS_EX_DLGMODALFRAME to the extended style so this window gets a modal dialog frame.
            int styles = Autodesk.Revit.WPFFramework.Win32API.GetWindowLong(hWnd, Autodesk.Revit.WPFFramework.Win32API.GWL_EXSTYLE);
            Autodesk.Revit.WPFFramework.Win32API.SetWindowLong(hWnd, Autodesk.Revit.WPFFramework.Win32API.GWL_EXSTYLE, styles = styles | WS_EX_DLGMODALFRAME);

            // Remove WS_MAXIMIZEBOX and WS_MINIMIZEBOX from the window style and make it a popup with a caption.
            styles = Autodesk.Revit.WPFFramework.Win32API.GetWindowLong(hWnd, Autodesk.Revit.WPFFramework.Win32API.GWL_STYLE);
            // & binds tighter than |, so both box bits are cleared from the current style first,
            // and then the popup and caption bits are added.
            Autodesk.Revit.WPFFramework.Win32API.SetWindowLong(hWnd, Autodesk.Revit.WPFFramework.Win32API.GWL_STYLE, styles &~WS_MAXIMIZEBOX &~WS_MINIMIZEBOX | WS_POPUP | WS_CAPTION);

            // Trick with SendMessage to force System Menu to be deleted

            Autodesk.Revit.WPFFramework.Win32API.SendMessage(hWnd, Autodesk.Revit.WPFFramework.Win32API.WM_SETICON, (IntPtr)Autodesk.Revit.WPFFramework.Win32API.ICON_SMALL, (IntPtr)0);
            Autodesk.Revit.WPFFramework.Win32API.SendMessage(hWnd, Autodesk.Revit.WPFFramework.Win32API.WM_SETICON, (IntPtr)Autodesk.Revit.WPFFramework.Win32API.ICON_BIG, (IntPtr)0);
            // SWP_FRAMECHANGED makes Windows recompute the non-client area so the new styles show;
            // the other flags make it ignore the zero position, size and z-order arguments.
            Autodesk.Revit.WPFFramework.Win32API.SetWindowPos(hWnd, IntPtr.Zero, 0, 0, 0, 0, Autodesk.Revit.WPFFramework.Win32API.SWP_FRAMECHANGED | Autodesk.Revit.WPFFramework.Win32API.SWP_NOZORDER | Autodesk.Revit.WPFFramework.Win32API.SWP_NOSIZE | Autodesk.Revit.WPFFramework.Win32API.SWP_NOMOVE);


            HwndSource source = HwndSource.FromHwnd(hWnd);
            source.AddHook(this.HelpMessageHook);
        }

        private IntPtr HelpMessageHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == Win32API.WM_HELP)
            {
                // handled takes the override's answer; a false result lets the message continue to
                // other handlers.
                handled = OnContextHelp();
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// The base returns false, so the help message stays unhandled unless a subclass returns
        /// true.
        /// </summary>
        protected virtual bool OnContextHelp()
        {
            return false;
        }
    }
}
