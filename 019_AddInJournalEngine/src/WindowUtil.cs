/*
 * Classifies native windows mainly by class name. "#32770" is the standard Win32 dialog class. The
 * "WindowsForms" prefix marks Windows Forms windows and the "HwndWrapper" prefix marks WPF
 * windows. Message boxes and file dialogs must be dialog-class windows whose type lookup returns
 * something other than the Not_ value.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace AddInJournalEngine
{
    /// <summary>
    /// Zero means the window is not a message box; the other values name its button set.
    /// </summary>
    public enum MessageBoxEnum
    {
        Not_MessageBox = 0,
        AbortRetryIgnore = 1,
        YesNoCancel = 2,
        RetryCancel = 3,
        OKCancel = 4,
        YesNo = 5,
        OK = 6
    }
    public enum FileDialogEnum
    {
        Not_FileDialog = 0,
        OldStyle = 1,
        Win7Open = 2,
        Win7Save = 3
    }
    public partial class WindowUtil
    {
        /// <summary>
        /// Returns null when the handle has no WPF HwndSource or the source has no root visual.
        /// </summary>
        public static Window GetWPFWindow(IntPtr hwnd)
        {
            HwndSource src;
            src = HwndSource.FromHwnd(hwnd);
            if (src != null && src.RootVisual != null)
            {
                return Window.GetWindow(src.RootVisual);
            }
            return null;
        }
        public static bool IsDialog(IntPtr hwnd)
        {
            return GetClassName(hwnd).Equals("#32770");
        }
        public static bool IsWinform(IntPtr hwnd)
        {
            return GetClassName(hwnd).StartsWith("WindowsForms");
        }
        public static bool IsWPF(IntPtr hwnd)
        {
            return GetClassName(hwnd).StartsWith("HwndWrapper");
        }
        public static bool IsWPFOnDockablePane(IntPtr hwnd)
        {
            IntPtr panePtr;
            string caption = null;
            panePtr = GetWPFDockablePane(hwnd, out caption);
            return (IntPtr.Zero != panePtr);
        }
        /// <summary>
        /// The class test runs first, so the type lookup is only reached for dialogs; a dialog
        /// titled exactly "InHouse Diagnostic" is never treated as a message box.
        /// </summary>
        public static bool IsMessageBox(IntPtr hwnd)
        {
            if (!GetClassName(hwnd).Equals("#32770"))
            {
                return false;
            }
            if (MessageBoxEnum.Not_MessageBox == GetMessageBoxType(hwnd))
            {
                return false;
            }
            return !GetTitle(hwnd).Equals("InHouse Diagnostic");
        }
        public static bool IsFileDialog(IntPtr hwnd)
        {
            if (!GetClassName(hwnd).Equals("#32770"))
            {
                return false;
            }
            return FileDialogEnum.Not_FileDialog != GetFileDialogType(hwnd);
        }
    }
}
