// Stand-in for the CAD host's lists of filterable and rebar shape parameters: a document keeps the
// parameter ids the run gives per category (and its rebar shape parameters); the calls hand back
// those in common.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        /// <summary>The run's part: the parameters an element of each category can be filtered by.</summary>
        public Dictionary<ElementId, List<ElementId>> FilterableParameters { get; } = new Dictionary<ElementId, List<ElementId>>();
        /// <summary>The run's part: the document's shared rebar shape parameters.</summary>
        public List<ElementId> RebarShapeParameterIds { get; } = new List<ElementId>();
    }

    public static partial class ParameterFilterUtilities
    {
        public static ICollection<ElementId> GetFilterableParametersInCommon(Document document, ICollection<ElementId> categories)
        {
            IEnumerable<ElementId> common = null;
            foreach (ElementId category in categories)
            {
                List<ElementId> parameters;
                if (!document.FilterableParameters.TryGetValue(category, out parameters))
                    parameters = new List<ElementId>();
                common = common == null ? parameters : common.Intersect(parameters);
            }
            return common == null ? new List<ElementId>() : common.ToList();
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public static partial class RebarShapeParameters
    {
        public static IList<ElementId> GetAllRebarShapeParameters(Document document)
        {
            return new List<ElementId>(document.RebarShapeParameterIds);
        }
    }
}
