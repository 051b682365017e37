// Stand-in for the CAD host's contextual help: it keeps the help kind and target it is given, and
// Launch prints what the host would open (no help viewer runs here).
using System;

namespace Autodesk.Revit.UI
{
    public enum ContextualHelpType { ContextId, Url, ChmFile }

    public partial class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath)
        {
            HelpType = helpType;
            HelpPath = helpPath;
        }

        public ContextualHelpType HelpType { get; set; }
        public string HelpPath { get; set; }

        public void Launch()
        {
            Console.WriteLine("[Help] " + HelpType + ": " + HelpPath);
        }
    }
}
