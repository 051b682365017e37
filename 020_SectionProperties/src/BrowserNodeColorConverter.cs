/*
 * Turns a bound node name and search text into text runs, with the first case-insensitive match
 * shown on a yellow background. The result is an inline collection meant for CustomTextBlock.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;

namespace SectionProperties
{
    class BrowserNodeColorConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Needs exactly the name and the search text in that order; any other count yields
            // null.
            if (null == value || 2 != value.Count())
                return null;

            string nodeName = value[0] as string;
            string searchText = value[1] as string ?? string.Empty;

            // An empty search text or an empty name skips highlighting and falls through to a
            // single plain run.
            if (!string.IsNullOrEmpty(searchText)
                && !string.IsNullOrEmpty(nodeName)
                && nodeName.ToLower().Contains(searchText.ToLower()))
            {
                var span = new Span();
                var highlightBrush = new SolidColorBrush();
                highlightBrush.Color = Color.FromArgb(255, 255, 218, 74);

                // Example: name "Wide Flange" with search "fla" gives index 5, so the runs are
                // "Wide ", a highlighted "Fla" and "nge".
                var stringIndex = nodeName.IndexOf(searchText, StringComparison.OrdinalIgnoreCase);
                if (-1 != stringIndex)
                {
                    span.Inlines.Add(new Run { Text = nodeName.Substring(0, stringIndex) });
                    span.Inlines.Add(new Run { Text = nodeName.Substring(stringIndex, searchText.Length), Background = highlightBrush });
                    span.Inlines.Add(new Run { Text = nodeName.Substring(stringIndex + searchText.Length) });

                    // Returns the Span's inline collection rather than the Span itself, which is
                    // the form CustomTextBlock accepts.
                    return span.Inlines;
                }
            }

            return new Span { Inlines = { new Run { Text = nodeName } } }.Inlines;
        }

        /// <summary>
        /// Only one-way binding is supported; nothing is converted back.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
