// Stand-in for WPF's value converter interface, for Mono, which has no PresentationFramework: a
// converter class of the parts implements it, and loading that class needs the interface.
using System;
using System.Globalization;

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
