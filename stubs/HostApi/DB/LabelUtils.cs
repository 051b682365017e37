// Stand-in for the CAD host's label lookups: the user-visible names of built-in values. Here a
// name is made from the value's own name (the host reads them from its localized tables).
using System;

namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        REBAR_BAR_DIAMETER = -1140200,
        REBAR_ELEM_LENGTH = -1140201,
        REBAR_SHAPE = -1140202,
        FABRIC_SHEET_WIDTH = -1140300,
        FABRIC_SHEET_LENGTH = -1140301
    }

    public static partial class LabelUtils
    {
        public static string GetLabelFor(BuiltInParameter builtInParameter)
        {
            if (!Enum.IsDefined(typeof(BuiltInParameter), builtInParameter) || builtInParameter == BuiltInParameter.INVALID)
                throw new Autodesk.Revit.Exceptions.ArgumentException("Not a built-in parameter.");
            string[] words = builtInParameter.ToString().ToLowerInvariant().Split('_');
            for (int i = 0; i < words.Length; i++)
                words[i] = char.ToUpperInvariant(words[i][0]) + words[i].Substring(1);
            return string.Join(" ", words);
        }
    }
}
