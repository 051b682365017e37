// Stand-in for the CAD host's built-in categories: the values the parts name, each a fixed negative
// id as the host gives built-in categories, and the id made from one.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Rebar = -2009000,
        OST_FabricReinforcement = -2009016,
        OST_ColumnAnalytical = -2009020
    }

    public partial class ElementId
    {
        public ElementId(BuiltInCategory id) : this((int)id) { }
    }
}
