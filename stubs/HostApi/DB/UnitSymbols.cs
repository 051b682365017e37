// Stand-in for the CAD host's unit symbols: the symbol a unit type shows with in a document's units,
// as one of the host's symbol kinds, and its label. A symbol a run sets that is not among the kinds
// here is UST_NONE.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum UnitSymbolType { UST_NONE = 0, UST_N, UST_KN, UST_KIP, UST_N_M, UST_KN_M, UST_KIP_FT }

    public partial class FormatOptions
    {
        public UnitSymbolType UnitSymbol { get; set; }
    }

    public partial class Units
    {
        public FormatOptions GetFormatOptions(UnitType unitType)
        {
            string symbol = GetFormat(unitType).Key;
            return new FormatOptions { UnitSymbol = LabelUtils.SymbolLabels.FirstOrDefault(l => l.Value == symbol).Key };
        }
    }

    public static partial class LabelUtils
    {
        internal static readonly Dictionary<UnitSymbolType, string> SymbolLabels = new Dictionary<UnitSymbolType, string>
        {
            { UnitSymbolType.UST_NONE, "" }, { UnitSymbolType.UST_N, "N" }, { UnitSymbolType.UST_KN, "kN" },
            { UnitSymbolType.UST_KIP, "kip" }, { UnitSymbolType.UST_N_M, "N-m" }, { UnitSymbolType.UST_KN_M, "kN-m" },
            { UnitSymbolType.UST_KIP_FT, "kip-ft" }
        };

        public static string GetLabelFor(UnitSymbolType symbol) { return SymbolLabels[symbol]; }
    }
}
