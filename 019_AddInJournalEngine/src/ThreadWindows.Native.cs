/*
 * Collects the top-level windows of the calling thread, then searches their child windows for a
 * WPF window whose dockable pane carries a given caption. Refresh must run before
 * FindWPFHostOnApiDockablePane, which only reads the list that Refresh fills.
 */
using System;
using System.Collections.Generic;

namespace AddInJournalEngine
{
    public partial class ThreadWindows
    {
        public void Refresh()
        {
            // A new list on each refresh drops handles from an earlier call.
            m_windows = new List<IntPtr>();
            NativeMethods.EnumThreadWindows(NativeMethods.GetCurrentThreadId(), delegate (IntPtr hwnd, IntPtr lParam)
            {
                Add(hwnd);
                // Returning true keeps the enumeration going over all of the thread's windows.
                return true;
            }, IntPtr.Zero);
        }
        public IntPtr FindWPFHostOnApiDockablePane(string name)
        {
            for (int i = 0; i < m_windows.Count; i++)
            {
                IntPtr found;
                found = IntPtr.Zero;
                // The callback writes into the captured local, so a match is seen once the
                // enumeration returns.
                NativeMethods.EnumChildWindows(m_windows[i], delegate (IntPtr hwnd, IntPtr lParam)
                {
                    string caption;
                    if (WindowUtil.IsWPF(hwnd) && IntPtr.Zero != WindowUtil.GetWPFDockablePane(hwnd, out caption) && name.Equals(caption))
                    {
                        found = hwnd;
                        // Returning false stops the child enumeration at the first match; the
                        // first match in the windows' list order wins.
                        return false;
                    }
                    return true;
                }, IntPtr.Zero);
                if (IntPtr.Zero != found)
                {
                    return found;
                }
            }
            return IntPtr.Zero;
        }
    }
}
