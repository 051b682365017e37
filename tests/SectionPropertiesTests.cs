/*
 * Tests the section-properties add-in against Revit API types: startup registration of its server,
 * building browser nodes from a family's section shape, name filtering, and sorting of an
 * observable collection. FamilyWithShape creates a family in a document and sets its shape, and
 * the node tests pass that family's id to BrowserNodeGenerator. The name filter lives on a shared
 * Current manager reached by reflection, so the filter test resets it to an empty filter
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Shapes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.DB.Structure.StructuralSections;
using Autodesk.Revit.UI;
using SectionProperties;
using Xunit;

namespace Tests
{
    public class SectionPropertiesTests
    {
        static Family FamilyWithShape(Document document, StructuralSectionShape shape)
        {
            var family = document.AddElement(new Family());
            // The shape is set inside a started and committed transaction, as Revit requires for
            // model changes.
            using (var t = new Transaction(document, "shape"))
            {
                t.Start();
                family.StructuralSectionShape = shape;
                t.Commit();
            }
            return family;
        }

        [Fact]
        public void StartupRegistersAndActivatesServerOnlyOnASingleServerService()
        {
            ExternalServiceId id = ExternalServices.BuiltInExternalServices.StructuralSectionsService;
            // A factory rather than one instance, so each OnStartup call runs on a freshly created
            // application loaded by assembly and type name.
            Func<IExternalApplication> startClass = () => Host.StartClass<IExternalApplication>("SectionProperties", "SectionProperties.ServerApp");
            var service = ExternalServiceRegistry.RegisterService(new SingleServerService(id));
            // On a single-server service, startup succeeds and makes the server named
            // SectionTypeParameterServer the active one.
            Assert.Equal(Result.Succeeded, startClass().OnStartup(new UIControlledApplication()));
            Assert.Equal("SectionTypeParameterServer", service.GetActiveServer().GetName());

            // With a multi-server service registered under the same id, startup is expected to
            // fail.
            ExternalServiceRegistry.RegisterService(new MultiServerService(id));
            Assert.Equal(Result.Failed, startClass().OnStartup(new UIControlledApplication()));
        }

        [Fact]
        public void NodesAreGeneratedForEveryOfferedShapeWithTheFamilysShapeSelected()
        {
            var document = new Document();
            var family = FamilyWithShape(document, StructuralSectionShape.Channel);
            var resources = new ResourceDictionary();
            var channel = new Path();
            resources["Channel"] = channel;

            var nodes = new BrowserNodeGenerator().Generate(document, family.Id, resources);
            Assert.DoesNotContain(nodes, n => n.Type == StructuralSectionShape.NotDefined || n.Type == StructuralSectionShape.Tapered);
            // One node per enum value, minus the two excluded values; an enum of 20 values would
            // give 18 nodes.
            Assert.Equal(Enum.GetValues(typeof(StructuralSectionShape)).Length - 2, nodes.Count);
            BrowserNode selected = nodes.Single(n => n.Selected);
            Assert.True(selected.Active);
            Assert.Equal(StructuralSectionShape.Channel, selected.Type);
            // The contour is the very Path stored under the shape's name in the resource
            // dictionary.
            Assert.Same(channel, selected.Contour);

            // An element that is not a family yields null rather than an empty list.
            Assert.Null(new BrowserNodeGenerator().Generate(document, document.AddElement(new Element()).Id, resources));
        }

        [Fact]
        public void SearchTextMatchingNoShapeGivesTheNoResultsState()
        {
            var document = new Document();
            var nodes = new BrowserNodeGenerator().Generate(document, FamilyWithShape(document, StructuralSectionShape.Angle).Id, new ResourceDictionary());
            // Passing true makes a missing type throw at once instead of returning null.
            Type managerType = typeof(BrowserNode).Assembly.GetType("SectionProperties.BrowserNodeFilterManager", true);
            object manager = managerType.GetProperty("Current").GetValue(null);
            MethodInfo update = managerType.GetMethod("UpdateBrowserNodeNameFilter");
            try
            {
                // "zzz" matches no shape name, so every node should be filtered out.
                update.Invoke(manager, new object[] { "zzz" });
                var shown = new SortableObservableCollection<BrowserNode>();
                Assert.False(BrowserNode.filterImpl(nodes, shown));
                Assert.Empty(shown);
                Assert.False((bool)managerType.GetProperty("HasNodePassed").GetValue(manager));
            }
            finally
            {
                // Restores the empty filter so the shared manager does not affect later tests.
                update.Invoke(manager, new object[] { "" });
            }
        }

        [Fact]
        public void SortMovesItemsIntoNameOrderAndReportsWhetherAnythingMoved()
        {
            var names = new SortableObservableCollection<string>(new[] { "W10", "angle", "W2" });
            // The comparer puts "W2" before "W10" by number, and Sort returns true because items
            // moved.
            Assert.True(names.Sort(n => n, new SimpleRevitNameComparer()));
            Assert.Equal(new[] { "angle", "W2", "W10" }, names);
            // Sorting an already ordered list moves nothing and returns false.
            Assert.False(names.Sort(n => n, new SimpleRevitNameComparer()));
            // By length descending, "angle" (5) comes before "W10" (3) and "W2" (2).
            Assert.True(names.Sort(n => n.Length, ListSortDirection.Descending));
            Assert.Equal("angle", names[0]);
        }
    }
}
