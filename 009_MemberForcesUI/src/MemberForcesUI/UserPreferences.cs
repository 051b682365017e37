/*
 * Reads the window placement from the application settings when constructed and writes it back
 * with Save, which also persists the settings. Between the two, callers read and change the
 * placement through the properties.
 */
using System.Windows;
using MemberForcesUI.Properties;

namespace MemberForcesUI
{
    /// <summary>
    /// Window placement of the dialog, read from and saved to the user's settings.
    /// </summary>
    class UserPreferences
    {
        public double WindowHeight { get; set; }
        public double WindowWidth { get; set; }
        public double WindowTop { get; set; }
        public double WindowLeft { get; set; }
        public WindowState WindowState { get; set; }

        public UserPreferences()
        {
            WindowHeight = Settings.Default.WindowHeight;
            WindowWidth = Settings.Default.WindowWidth;
            WindowTop = Settings.Default.WindowTop;
            WindowLeft = Settings.Default.WindowLeft;
            // Both window state enumerations number Normal, Minimized and Maximized alike.
            WindowState = (WindowState)Settings.Default.WindowState;
        }

        public void Save()
        {
            Settings.Default.WindowHeight = WindowHeight;
            Settings.Default.WindowWidth = WindowWidth;
            Settings.Default.WindowTop = WindowTop;
            Settings.Default.WindowLeft = WindowLeft;
            // The setting holds the Windows Forms enumeration, so the value is cast back to it.
            Settings.Default.WindowState = (System.Windows.Forms.FormWindowState)WindowState;
            // A separate maximized flag is kept in step with the state on every save.
            Settings.Default.WindowMaximized = WindowState == WindowState.Maximized;
            Settings.Default.Save();
        }
    }
}
