// Stand-in for the CAD host's dockable pane setup: what a pane's provider sets up for it (here its
// contextual help), kept as given.
namespace Autodesk.Revit.UI
{
    public partial class DockablePaneProviderData
    {
        public ContextualHelp ContextualHelp { get; set; }
    }
}
