// Stand-in for the CAD host's units: a document's Units hold, per unit type, the symbol shown and
// the factor from the displayed unit to the host's internal unit (the run's part: SetFormat);
// UnitFormatUtils reads and writes values with them.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public enum UnitType { UT_Undefined = -2, UT_Custom = -1, UT_Length = 0, UT_Force, UT_Moment, UT_HVAC_Pressure, UT_Piping_Pressure }

    public partial class Units
    {
        readonly Dictionary<UnitType, KeyValuePair<string, double>> formats = new Dictionary<UnitType, KeyValuePair<string, double>>();

        /// <summary>The run's part: values of this type show with the symbol; internal value = shown value * toInternal.</summary>
        public void SetFormat(UnitType unitType, string symbol, double toInternal)
        {
            formats[unitType] = new KeyValuePair<string, double>(symbol, toInternal);
        }

        internal KeyValuePair<string, double> GetFormat(UnitType unitType)
        {
            KeyValuePair<string, double> format;
            return formats.TryGetValue(unitType, out format) ? format : new KeyValuePair<string, double>("", 1.0);
        }
    }

    public static class UnitFormatUtils
    {
        public static string Format(Units units, UnitType unitType, double value, bool maxAccuracy, bool forEditing)
        {
            KeyValuePair<string, double> format = units.GetFormat(unitType);
            string number = Math.Round(value / format.Value, maxAccuracy ? 12 : 2).ToString(CultureInfo.CurrentCulture);
            return format.Key.Length == 0 ? number : number + " " + format.Key;
        }

        /// <summary>Reads a number, with or without the unit's symbol after it, into internal units.</summary>
        public static bool TryParse(Units units, UnitType unitType, string stringToParse, out double value)
        {
            KeyValuePair<string, double> format = units.GetFormat(unitType);
            string text = (stringToParse ?? "").Trim();
            if (format.Key.Length > 0 && text.EndsWith(format.Key, StringComparison.Ordinal))
                text = text.Substring(0, text.Length - format.Key.Length).TrimEnd();
            if (!double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value))
            {
                value = 0;
                return false;
            }
            value *= format.Value;
            return true;
        }
    }
}
