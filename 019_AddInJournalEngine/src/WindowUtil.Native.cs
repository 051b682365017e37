/*
 * Win32 helpers that name and classify windows. They read class names and titles, map handles to
 * Windows Forms controls or WPF windows, recognize message boxes and file dialogs by which of the
 * standard child control ids exist, and spot folder browsers by a child window's class.
 * GetWPFDockablePane walks up the parent chain to find the host window that captions a WPF pane.
 */
using System;
using System.Text;
using System.Windows;

namespace AddInJournalEngine
{
    public partial class WindowUtil
    {
        /// <summary>
        /// Standard Win32 dialog button ids; GetMessageBoxType tells message box kinds apart by
        /// which of them exist as child items.
        /// </summary>
        private const int IDOK = 1;
        private const int IDCANCEL = 2;
        private const int IDABORT = 3;
        private const int IDRETRY = 4;
        private const int IDIGNORE = 5;
        private const int IDYES = 6;
        private const int IDNO = 7;
        private const int IDMESSAGETEXT = 0xFFFF;
        /// <summary>
        /// Child ids whose presence marks a file name field in GetFileDialogType.
        /// </summary>
        private const int IDFILENAMECOMBO = 0x47C;
        private const int IDFILENAMEEDIT = 0x480;
        public static string GetClassName(IntPtr hwnd)
        {
            StringBuilder name;
            // Class names longer than the 256-character buffer come back truncated.
            name = new StringBuilder(256);
            NativeMethods.GetClassName(hwnd, name, name.Capacity);
            return name.ToString();
        }
        public static string GetTitle(IntPtr hwnd)
        {
            StringBuilder title;
            // The extra character leaves room for the terminating null; a title that grows between
            // the two calls is cut to the old length.
            title = new StringBuilder(NativeMethods.GetWindowTextLength(hwnd) + 1);
            NativeMethods.GetWindowText(hwnd, title, title.Capacity);
            return title.ToString();
        }
        public static string GetWinFormName(IntPtr hwnd)
        {
            System.Windows.Forms.Control control;
            control = System.Windows.Forms.Control.FromHandle(hwnd);
            // A handle not owned by a Windows Forms control gives an empty name, the same as an
            // unnamed control.
            if (control == null)
            {
                return string.Empty;
            }
            return control.Name;
        }
        public static string GetWPFName(IntPtr hwnd)
        {
            Window window;
            window = GetWPFWindow(hwnd);
            if (window == null)
            {
                return string.Empty;
            }
            return window.Name;
        }
        public static bool IsFolderBrowser(IntPtr hwnd)
        {
            // Only windows that IsDialog accepts are checked for the folder browser's child
            // control.
            if (!IsDialog(hwnd))
            {
                return false;
            }
            return IntPtr.Zero != NativeMethods.FindWindowEx(hwnd, IntPtr.Zero, "SHBrowseForFolder ShellNameSpace Control", null);
        }
        public static MessageBoxEnum GetMessageBoxType(IntPtr hwnd)
        {
            bool ok;
            bool cancel;
            bool yes;
            bool no;
            // Without the text control, the window is not treated as a message box, whatever
            // buttons it has.
            if (IntPtr.Zero == NativeMethods.GetDlgItem(hwnd, IDMESSAGETEXT))
            {
                return MessageBoxEnum.Not_MessageBox;
            }
            ok = HasItem(hwnd, IDOK);
            cancel = HasItem(hwnd, IDCANCEL);
            yes = HasItem(hwnd, IDYES);
            no = HasItem(hwnd, IDNO);
            // The order of the checks matters: a box with Retry and Cancel but no Abort falls
            // through to RetryCancel, and one with Yes, No and Cancel is YesNoCancel rather than
            // OKCancel.
            if (HasItem(hwnd, IDABORT) && HasItem(hwnd, IDRETRY) && HasItem(hwnd, IDIGNORE))
            {
                return MessageBoxEnum.AbortRetryIgnore;
            }
            if (yes && no)
            {
                return cancel ? MessageBoxEnum.YesNoCancel : MessageBoxEnum.YesNo;
            }
            if (HasItem(hwnd, IDRETRY) && cancel)
            {
                return MessageBoxEnum.RetryCancel;
            }
            if (ok && cancel)
            {
                return MessageBoxEnum.OKCancel;
            }
            // A lone OK or a lone Cancel button both map to the OK kind.
            if (ok || cancel)
            {
                return MessageBoxEnum.OK;
            }
            return MessageBoxEnum.Not_MessageBox;
        }
        public static FileDialogEnum GetFileDialogType(IntPtr hwnd)
        {
            bool fileNameItem;
            fileNameItem = HasItem(hwnd, IDFILENAMECOMBO) || HasItem(hwnd, IDFILENAMEEDIT);
            if (IntPtr.Zero != NativeMethods.FindWindowEx(hwnd, IntPtr.Zero, "DUIViewWndClassName", null))
            {
                // The new style dialog keeps the file name box of its save form inside the view.
                return fileNameItem ? FileDialogEnum.Win7Open : FileDialogEnum.Win7Save;
            }
            // Without the view child, only the file name field marks an old-style dialog.
            if (fileNameItem)
            {
                return FileDialogEnum.OldStyle;
            }
            return FileDialogEnum.Not_FileDialog;
        }
        public static IntPtr GetWPFDockablePane(IntPtr hwnd, out string caption)
        {
            IntPtr parent;
            caption = null;
            // Starts at the direct parent and stops at the desktop or at a window with no parent;
            // then the caption stays null and zero is returned.
            parent = NativeMethods.GetAncestor(hwnd, NativeMethods.GA_PARENT);
            while (IntPtr.Zero != parent && NativeMethods.GetDesktopWindow() != parent)
            {
                // The pane is the first captioned host window that holds the WPF content.
                if (!IsWPF(parent) && GetTitle(parent).Length > 0)
                {
                    caption = GetTitle(parent);
                    return parent;
                }
                parent = NativeMethods.GetAncestor(parent, NativeMethods.GA_PARENT);
            }
            return IntPtr.Zero;
        }
        private static bool HasItem(IntPtr hwnd, int id)
        {
            // GetDlgItem returns zero when the window has no child with that id.
            return IntPtr.Zero != NativeMethods.GetDlgItem(hwnd, id);
        }
    }
}
