/*
 * Hosts the shape list and its preview in a modal window. The constructor restores the saved
 * bounds, builds a ListViewControl around a new BrowserNodeGenerator, binds its search text to the
 * search box and points the preview grid at it, and Update passes the document and family on to
 * that control. Searches go to the list control and swap in a no-results panel when the shared
 * filter manager reports no match. OK, Cancel and a double-click set DialogResult, and closing
 * saves the bounds to user settings.
 */
using Autodesk.Revit.UI;
using AddInJournalClient;
using SectionProperties.Properties;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure.StructuralSections;
using SectionProperties;
using System.Windows.Markup;
using Autodesk.Revit.WPFFramework;
using Settings = SectionProperties.Properties.Settings;

namespace SectionProperties
{
    public partial class SectionPropertiesBrowser : Window
    {
        public SectionPropertiesBrowser()
        {
            InitializeComponent();


            // The bounds are restored before the maximized flag is applied, so a maximized window
            // still has normal bounds to return to.
            Top = Settings.Default.Top;
            Left = Settings.Default.Left;
            Height = Settings.Default.Height;
            Width = Settings.Default.Width;
            if ( Settings.Default.Maximized )
            {
                WindowState = System.Windows.WindowState.Maximized;
            }

            DataContext = this;

            SectionProperties.ListViewControl content
              = new SectionProperties.ListViewControl(
                new BrowserNodeGenerator());

            mShapeControl.Content = content;

            var binding = new System.Windows.Data.Binding(nameof(mSearchTextBox.Text))
            {
                Source = this.mSearchTextBox
            };
            // The list control receives every change of the search box text through this binding,
            // separately from the Search event handled below.
            content.SetBinding( SectionProperties.ListViewControl.SearchTextProperty, binding );

            mShapeViewer.DataContext = mShapeControl.Content;

            // allow me to close dialog box using escape button
            PreviewKeyDown += HandleEsc;
        }

        /// <summary>
        /// Hooked on PreviewKeyDown, so Escape closes the window even when a child control would
        /// handle the key; no DialogResult is set.
        /// </summary>
        private void HandleEsc( object sender, KeyEventArgs e )
        {
            if ( e.Key == Key.Escape )
            {
                this.Close();
            }
        }

        private void SearchTextBox_Search( object sender, RoutedEventArgs e )
        {
            if ( string.IsNullOrEmpty( this.mSearchTextBox.Text ) )
            {
                Search( string.Empty );
            }
            else
            {
                Search( this.mSearchTextBox.Text );
            }
        }

        void Search( string name )
        {
            if (mShapeControl.Content is ListViewControl)
            {
                (mShapeControl.Content as ListViewControl).Visibility = System.Windows.Visibility.Visible;
                // Each search first resets to the list being visible and the message hidden, so an
                // earlier no-results state never lingers.
                NoResultsControl noResultsControl = mNoResultsControl;
                if (noResultsControl != null)
                    noResultsControl.Visibility = System.Windows.Visibility.Collapsed;
                (mShapeControl.Content as ListViewControl).OnSearch(name);

                // An empty search never shows the message; otherwise the message appears when the
                // name filter matched nothing after OnSearch ran.
                if (noResultsControl != null)
                    if (!string.IsNullOrEmpty(name) && !BrowserNodeFilterManager.Current.HasNodePassed)
                    {
                        (mShapeControl.Content as ListViewControl).Visibility = System.Windows.Visibility.Collapsed;
                        noResultsControl.noResultsMsg.Text = Properties.Resources.StringNoResults;
                        noResultsControl.Visibility = System.Windows.Visibility.Visible;
                    }
            }
        }

        public void Update(Document doc, ElementId familyId)
        {
            if (mShapeControl.Content is ListViewControl)
            {
                (mShapeControl.Content as ListViewControl).Update(doc, familyId);
            }
        }

        private void ButtonOkClick( object sender, RoutedEventArgs e )
        {
            // Setting DialogResult is only valid on a window opened with ShowDialog.
            DialogResult = true;
            Close();
        }

        private void ButtonCancelClick( object sender, RoutedEventArgs e )
        {
            DialogResult = false;
            Close();
        }

        private void OnMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            UserControl item = sender as UserControl;
            // Only a double-click on the UserControl hosting the list accepts the dialog, matching
            // the OK click the journal control records for the same gesture.
            if (null != item && item.Content is ListViewControl)
            {
                DialogResult = true;
                Close();
            }
        }
        private void Dialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When maximized, RestoreBounds holds the normal-state position and size, so those are
            // saved together with the flag rather than the screen-filling bounds.
            if(WindowState == System.Windows.WindowState.Maximized)
            {
                Settings.Default.Top = RestoreBounds.Top;
                Settings.Default.Left = RestoreBounds.Left;
                Settings.Default.Height = RestoreBounds.Height;
                Settings.Default.Width = RestoreBounds.Width;
                Settings.Default.Maximized = true;
            } else {
                Settings.Default.Top = Top;
                Settings.Default.Left = Left;
                Settings.Default.Height = Height;
                Settings.Default.Width = Width;
                Settings.Default.Maximized = false;
            }
            // Save writes the user-scoped values, so the next dialog opens where this one closed.
            Settings.Default.Save();
        }

        void OnHelpClick(Object sender, RoutedEventArgs e)
        {
            ContextualHelp contextualHelp = new ContextualHelp(ContextualHelpType.Url, "http://help-staging.autodesk.com/view/RVT/2016/ENU/?guid=GUID-EA1DF35F-B142-452F-A45B-DD5B8D49097C");
            contextualHelp.Launch(); // Call processing function
            e.Handled = true; // Notify system event has been handled
        }
        protected override void OnSourceInitialized(EventArgs e)
        {
            // The window handle first exists at this point, and the Win32 style calls below need
            // it.
            var helper = new WindowInteropHelper(this);
            IntPtr hwnd = helper.Handle;
            Int32 extendedStyle = Win32API.GetWindowLong(hwnd, Win32API.GWL_EXSTYLE);
            Win32API.SetWindowLong(hwnd, Win32API.GWL_EXSTYLE, extendedStyle | Win32API.WS_EX_DLGMODALFRAME);
            Int32 style = Win32API.GetWindowLong(hwnd, Win32API.GWL_STYLE);
            // clear maximize and minimize boxes, set popup and caption
            Win32API.SetWindowLong(hwnd, Win32API.GWL_STYLE, (style & ~0x00010000 & ~0x00020000 ) | unchecked((int)0x80000000) | 0x00C00000 );
            // Sending WM_SETICON with a null handle clears both the small and the big icon.
            Win32API.SendMessage(hwnd, Win32API.WM_SETICON, (IntPtr)Win32API.ICON_SMALL, IntPtr.Zero);
            Win32API.SendMessage(hwnd, Win32API.WM_SETICON, (IntPtr)Win32API.ICON_BIG, IntPtr.Zero);
            // SWP_FRAMECHANGED makes the new styles take effect, while the other flags keep
            // position, size and z-order unchanged.
            Win32API.SetWindowPos( hwnd, IntPtr.Zero, 0, 0, 0, 0, Win32API.SWP_FRAMECHANGED | Win32API.SWP_NOMOVE | Win32API.SWP_NOSIZE | Win32API.SWP_NOZORDER );
        }
    }

    internal class CenterConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Values arrive as canvas width, canvas height, element width and element height,
            // matching the MultiBinding order.
            double canvasWidth = System.Convert.ToDouble(values[0]);
            double canvasHeight = System.Convert.ToDouble(values[1]);
            double actualWidth = System.Convert.ToDouble(values[2]);
            double actualHeight = System.Convert.ToDouble(values[3]);

            switch ((string)parameter)
            {
                case "top":
                    // Example: a canvas 300 high and a path 100 high give a top of (300-100)/2 =
                    // 100, which centres the path; "bottom" gives 200, its far edge.
                    return (canvasHeight - actualHeight)/2;
                case "bottom":
                    return (canvasHeight + actualHeight)/2;
                case "left":
                    return (canvasWidth - actualWidth)/2;
                case "right":
                    return (canvasWidth + actualWidth)/2;
                default:
                    // Any other parameter places the element at 0.
                    return 0;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion is one-way only; a two-way binding would throw here.
            throw new NotSupportedException();
        }
    }

    internal class SizeConverter : IMultiValueConverter
    {
        public object Convert( object[] values, Type targetType,
          object parameter, System.Globalization.CultureInfo culture )
        {
            // Adds the converter parameter to the first bound value; for example, 200 with
            // parameter "20" gives 220, and a null parameter adds 0.
            double ret = System.Convert.ToDouble( values[0] );

            ret += System.Convert.ToDouble( parameter );

            return ret;
        }

        public object[] ConvertBack( object value, Type[] targetTypes,
          object parameter, System.Globalization.CultureInfo culture )
        {
            throw new NotSupportedException();
        }
    }
}
