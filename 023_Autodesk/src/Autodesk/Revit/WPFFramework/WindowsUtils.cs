/*
 * Turns a native window's screen rectangle, read through Win32API, into a WPF Rect with a position
 * and a size.
 */
using System;
using System.Windows;

namespace Autodesk.Revit.WPFFramework
{
    public static class WindowsUtils
    {
        /// <summary>
        /// Given a window handle, returns its rectangle and converts it to a WPF Rect.
        /// </summary>
        public static Rect GetWindowRect(IntPtr windowHandle)
        {
            Win32API.RECT rect;
            Win32API.GetWindowRect(windowHandle, out rect);

            // Edges become a size: Left 100 and Right 400 give a width of 300; the top and bottom
            // edges give the height the same way.
            Rect windowRect = new Rect(
                rect.Left,
                rect.Top,
                rect.Right - rect.Left,
                rect.Bottom - rect.Top);
            
            return windowRect;
        }
    }
}
