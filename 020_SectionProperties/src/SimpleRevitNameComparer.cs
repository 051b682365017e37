/*
 * Adapts Revit's NamingUtils.CompareNames to IComparer<string>, letting BrowserNode.filterImpl
 * sort nodes by name in Revit's own order.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace SectionProperties
{
    /// <summary>
    /// A comparer class using the API function NamingUtils.CompareNames()
    /// </summary>
    public class SimpleRevitNameComparer : IComparer<string>
    {
        public SimpleRevitNameComparer() { }
        public int Compare(string x, string y)
        {
            return NamingUtils.CompareNames(x, y);
        }
    }
}
