// 020: the structural section shape server. "sections" starts the add-in on the host's
// structural-sections service, prints the active server, then lists the shape nodes the browser
// generates for a family of the given shape, the family's own shape selected. The browser window
// itself is WPF and is not shown here; its name filter and sorting compare the nodes, which Mono's
// WPF base class can't do (see the README).
using System;
using System.Collections.ObjectModel;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure.StructuralSections;
using Autodesk.Revit.UI;
using SectionProperties;

namespace Example
{
    static partial class Program
    {
        [Verb("sections", "<current shape, e.g. Channel>: starts the section shape server and lists the browser's shape nodes")]
        static int Sections(string[] args)
        {
            if (args.Length < 1) { Console.WriteLine("sections needs the family's current shape"); return 1; }
            var service = ExternalServiceRegistry.RegisterService(new SingleServerService(ExternalServices.BuiltInExternalServices.StructuralSectionsService));
            var uiControlled = new UIControlledApplication();
            var addIn = CreateStartClass<IExternalApplication>("SectionProperties", "SectionProperties.ServerApp");
            Console.WriteLine("OnStartup: " + addIn.OnStartup(uiControlled));
            Console.WriteLine("active server: " + service.GetActiveServer().GetName() + " " + service.GetActiveServerId());

            var document = new Document();
            var family = document.AddElement(new Family { Name = "Beam family" });
            using (var t = new Transaction(document, "shape"))
            {
                t.Start();
                family.StructuralSectionShape = (StructuralSectionShape)Enum.Parse(typeof(StructuralSectionShape), args[0]);
                t.Commit();
            }
            // The nodes the browser's list control asks for when it is opened for this family.
            ObservableCollection<BrowserNode> nodes = new BrowserNodeGenerator().Generate(document, family.Id, new ResourceDictionary());
            foreach (BrowserNode node in nodes)
                Console.WriteLine((node.Selected ? "* " : "  ") + node.Name);
            Console.WriteLine("OnShutdown: " + addIn.OnShutdown(uiControlled));
            return 0;
        }
    }
}
