/*
 * Holds a list of window handles and finds one by title, form name or window kind. Each Find
 * method scans the list in order and returns the first handle that matches, or IntPtr.Zero if none
 * does. Names and titles are compared with exact, case-sensitive equality through WindowUtil. The
 * kind checks also come from WindowUtil. The constructor runs Refresh, and the internal Add
 * appends to the same list that the lookups read.
 */
using System;
using System.Collections.Generic;

namespace AddInJournalEngine
{
    public partial class ThreadWindows
    {
        /// <summary>
        /// Read by every lookup; when the same handle appears twice, the earlier entry is returned
        /// first.
        /// </summary>
        private IList<IntPtr> m_windows;
        public ThreadWindows()
        {
            Refresh();
        }
        /// <summary>
        /// A null title throws here on the first comparison, while a window whose title is null
        /// simply fails to match.
        /// </summary>
        public IntPtr FindByTitle(string title)
        {
            for (int i = 0; i < m_windows.Count; i++)
            {
                string curTitle;
                curTitle = WindowUtil.GetTitle(m_windows[i]);
                if (title.Equals(curTitle))
                {
                    return m_windows[i];
                }
            }
            return IntPtr.Zero;
        }
        public IntPtr FindByName(string name)
        {
            for (int i = 0; i < m_windows.Count; i++)
            {
                string curName;
                curName = WindowUtil.GetWinFormName(m_windows[i]);
                if (name.Equals(curName))
                {
                    return m_windows[i];
                }
            }
            return IntPtr.Zero;
        }
        public IntPtr FindMessageBox(string title)
        {
            for (int i = 0; i < m_windows.Count; i++)
            {
                // The title is tested first, and && short-circuits, so the kind check runs only on
                // windows whose title matches; the other typed lookups follow the same order.
                if (WindowUtil.GetTitle(m_windows[i]).Equals(title) && WindowUtil.IsMessageBox(m_windows[i]))
                {
                    return m_windows[i];
                }
            }
            return IntPtr.Zero;
        }
        public IntPtr FindFileDialog(string title)
        {
            for (int i = 0; i < m_windows.Count; i++)
            {
                if (WindowUtil.GetTitle(m_windows[i]).Equals(title) && WindowUtil.IsFileDialog(m_windows[i]))
                {
                    return m_windows[i];
                }
            }
            return IntPtr.Zero;
        }
        public IntPtr FindFolderBrowser(string title)
        {
            for (int i = 0; i < m_windows.Count; i++)
            {
                if (WindowUtil.GetTitle(m_windows[i]).Equals(title) && WindowUtil.IsFolderBrowser(m_windows[i]))
                {
                    return m_windows[i];
                }
            }
            return IntPtr.Zero;
        }
        public IntPtr FindWinformWindow(string name)
        {
            for (int i = 0; i < m_windows.Count; i++)
            {
                if (WindowUtil.GetWinFormName(m_windows[i]).Equals(name) && WindowUtil.IsWinform(m_windows[i]))
                {
                    return m_windows[i];
                }
            }
            return IntPtr.Zero;
        }
        public IntPtr FindWPFWindow(string name)
        {
            for (int i = 0; i < m_windows.Count; i++)
            {
                if (WindowUtil.GetWPFName(m_windows[i]).Equals(name) && WindowUtil.IsWPF(m_windows[i]))
                {
                    return m_windows[i];
                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Appends without checking for duplicates.
        /// </summary>
        internal void Add(IntPtr hwnd)
        {
            m_windows.Add(hwnd);
        }
    }
}
