/*
 * Wraps a native window handle as an IWin32Window, so it can be passed to Windows Forms calls that
 * take an owner window.
 */
namespace MacroHookup
{
    using System;
    using System.Windows.Forms;

    internal class WindowWrapper : IWin32Window
    {
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public virtual IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
