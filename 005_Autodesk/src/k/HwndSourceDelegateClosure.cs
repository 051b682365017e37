/*
 * Supplies a window message hook bound to one HwndSource and its DockablePaneProviderData.
 * HookProc asks for all keys, resizes the root visual to the size reported by message 5, and
 * launches the pane's contextual help for message 869 when there is any. Closures is a shared
 * static list; instances placed there, and any delegate made from HookProc, stay reachable while
 * listed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Interop;
using Autodesk.Revit.UI;

namespace k
{
    internal class HwndSourceDelegateClosure
    {
        private System.Windows.Interop.HwndSource _source;

        private Autodesk.Revit.UI.DockablePaneProviderData _paneData;

        public static List<HwndSourceDelegateClosure> Closures = new List<HwndSourceDelegateClosure>();

        public HwndSourceDelegateClosure(HwndSource source, DockablePaneProviderData paneData)
        {
            _source = source;
            _paneData = paneData;
        }

        /// <summary>
        /// Copies both references, so the copy shares the same HwndSource and pane data.
        /// </summary>
        public HwndSourceDelegateClosure(HwndSourceDelegateClosure other)
        {
            _source = other._source;
            _paneData = other._paneData;
        }

        public IntPtr HookProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            IntPtr result;

            if (msg == 135)
            {
                // WM_GETDLGCODE: request all keyboard input
                handled = true;
                result = (IntPtr)4; // DLGC_WANTALLKEYS
            } 
            else if (msg == 5)
            {
                // lParam packs the width in its low 16 bits and the height in its high 16 bits;
                // for 0x01E00280 this gives width 640 and height 480.
                UInt16 lowWord = (UInt16)lParam.ToInt32();
                int width = (ushort)lowWord;
                int height = (int)(UInt16)((uint)(int)lParam >> 16);
                if (_source.RootVisual is System.Windows.FrameworkElement rootVisual)
                {
                    rootVisual.Width = (double)width;
                    rootVisual.Height = (double)height;
                }
                result = IntPtr.Zero;
            }
            else if (msg == 869)
            {
                // HelpRequest msg sent
                if (_paneData != null && _paneData.ContextualHelp != null)
                {
                     _paneData.ContextualHelp.Launch();
                    handled = true;
                    result = (IntPtr)1;     // "handled".
                }
                else
                {
                    result = IntPtr.Zero;
                }
            }
            else
            {
                result = IntPtr.Zero;
            }
            return result;
        }
    }
}
