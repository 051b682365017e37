// Stand-in for the CAD host's ribbon library: the menu items that part 008 fills.
using System.Collections.Generic;
using System.Windows.Input;

namespace Autodesk.Windows
{
    public partial class RibbonItem
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
        public object ToolTip { get; set; }
        public object Tag { get; set; }
    }

    public class RibbonSeparator : RibbonItem
    {
    }

    public partial class ApplicationMenuItem : RibbonItem
    {
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
        public ICommand CommandHandler { get; set; }
        public int MaxDescriptionLines { get; set; }
    }
}
