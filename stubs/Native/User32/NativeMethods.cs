// Stand-in for the operating system's window functions (user32, kernel32) that the add-in journal
// engine's window lookup calls. On this machine the windows of a thread are the Windows Forms windows
// it has open: each is found by its handle, and a window reports the class name that Windows Forms
// registers, its text, its parent and its child windows. Linked into part 019.
using System;
using System.Text;
using System.Windows.Forms;

namespace AddInJournalEngine
{
    internal delegate bool EnumWindowsProc(IntPtr hwnd, IntPtr lParam);

    internal static class NativeMethods
    {
        internal const uint GA_PARENT = 1;

        public static int GetCurrentThreadId()
        {
            return System.Threading.Thread.CurrentThread.ManagedThreadId;
        }

        public static bool EnumThreadWindows(int threadId, EnumWindowsProc callback, IntPtr lParam)
        {
            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
            {
                // A form belongs to the thread that created it.
                if (threadId == GetCurrentThreadId() && !form.InvokeRequired && !callback(form.Handle, lParam))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool EnumChildWindows(IntPtr parent, EnumWindowsProc callback, IntPtr lParam)
        {
            Control control = Control.FromHandle(parent);
            if (control == null)
            {
                return false;
            }
            foreach (Control child in control.Controls)
            {
                if (!callback(child.Handle, lParam) || (child.Controls.Count > 0 && !EnumChildWindows(child.Handle, callback, lParam)))
                {
                    return false;
                }
            }
            return true;
        }

        public static int GetClassName(IntPtr hwnd, StringBuilder className, int maxCount)
        {
            if (Control.FromHandle(hwnd) != null)
            {
                className.Append("WindowsForms10.Window.8.app.0");
            }
            return className.Length;
        }

        public static int GetWindowTextLength(IntPtr hwnd)
        {
            Control control = Control.FromHandle(hwnd);
            return control == null ? 0 : control.Text.Length;
        }

        public static int GetWindowText(IntPtr hwnd, StringBuilder text, int maxCount)
        {
            Control control = Control.FromHandle(hwnd);
            if (control != null)
            {
                text.Append(control.Text, 0, Math.Min(control.Text.Length, maxCount - 1));
            }
            return text.Length;
        }

        public static IntPtr GetAncestor(IntPtr hwnd, uint flags)
        {
            Control control = Control.FromHandle(hwnd);
            return (control == null || control.Parent == null) ? IntPtr.Zero : control.Parent.Handle;
        }

        public static IntPtr GetDesktopWindow()
        {
            return IntPtr.Zero;
        }

        /// <summary>Windows Forms windows carry no dialog item ids.</summary>
        public static IntPtr GetDlgItem(IntPtr hwnd, int id)
        {
            return IntPtr.Zero;
        }

        public static IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string title)
        {
            IntPtr found = IntPtr.Zero;
            bool started = childAfter == IntPtr.Zero;
            EnumChildWindows(parent, (child, lParam) =>
            {
                StringBuilder name = new StringBuilder(256);
                GetClassName(child, name, name.Capacity);
                if (started && (className == null || className == name.ToString()) && (title == null || title == Control.FromHandle(child).Text))
                {
                    found = child;
                    return false;
                }
                started = started || child == childAfter;
                return true;
            }, IntPtr.Zero);
            return found;
        }
    }
}
