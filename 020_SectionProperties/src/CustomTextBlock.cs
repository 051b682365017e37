/*
 * A TextBlock whose inlines can be set through a bindable InlineCollection property, for example
 * from BrowserNodeColorConverter. Each new value clears the current inlines and copies the new
 * ones in.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Linq;

namespace SectionProperties
{
    public class CustomTextBlock : TextBlock
    {
        #region InlineCollection Property

        public static readonly DependencyProperty InlineCollectionProperty = DependencyProperty.Register("InlineCollection", typeof(InlineCollection),
        typeof(CustomTextBlock), new UIPropertyMetadata(
            new PropertyChangedCallback((sender, args) =>
            {
                var textBlock = sender as CustomTextBlock;
                if (textBlock != null)
                {
                    // Clearing first means a new value replaces the old runs instead of appending
                    // to them, and a null value leaves the block empty.
                    textBlock.Inlines.Clear();
                    var inlines = args.NewValue as InlineCollection;
                    // ToList takes a snapshot of the source inlines before they are added to this
                    // block.
                    if (inlines != null)
                        textBlock.Inlines.AddRange(inlines.ToList());
                }
            })));

        public InlineCollection InlineCollection
        {
            get { return (InlineCollection)GetValue(InlineCollectionProperty); }
            set { SetValue(InlineCollectionProperty, value); }
        }

        #endregion
    }
}
