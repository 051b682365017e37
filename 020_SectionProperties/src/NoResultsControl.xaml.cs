/*
 * A user control whose content comes entirely from its XAML: a grid holding one named text block.
 */
using System.Windows.Controls;

namespace SectionProperties
{
    /// <summary>
    /// Interaction logic for NoResultsControl.xaml
    /// </summary>
    public partial class NoResultsControl : UserControl
    {
        public NoResultsControl()
        {
            InitializeComponent();
        }
    }
}
