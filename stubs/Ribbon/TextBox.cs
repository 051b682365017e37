// Stand-in for the CAD host's ribbon library: a ribbon item's enabled and visible states, as the
// host sets them, and the ribbon text box.
namespace Autodesk.Windows
{
    public partial class RibbonItem
    {
        public bool IsEnabled { get; set; } = true;
        public bool IsVisible { get; set; } = true;
    }

    public partial class RibbonTextBox : RibbonItem
    {
    }
}
