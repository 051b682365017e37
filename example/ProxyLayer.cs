// 028, 030 and 014: the host API's proxy layer, called the way the host's API calls it.
extern alias proxy028;
extern alias proxy030;
using System;
using System.IO;
using System.Runtime.InteropServices;
using DimensionSegmentProxy = proxy028::Autodesk.Revit.Proxy.DB.DimensionSegmentProxy;
using DimensionSegmentTextFieldProxy = proxy028::Autodesk.Revit.Proxy.DB.DimensionSegmentTextFieldProxy;
using proxy030::Autodesk.Revit.Proxy.DB;
using proxy030::Autodesk.Revit.Proxy.Exceptions;

namespace Example
{
    static partial class Program
    {
        [Verb("proxy-dimension-text", "<prefix> <suffix> <above> <below> <value>: sets a dimension segment's texts (028), prints what the native dimension got")]
        static int ProxyDimensionText(string[] args)
        {
            // Fewer than five texts gives exit code 1, like Main's usage failure. Texts after the
            // fifth are ignored.
            if (args.Length < 5) { Console.WriteLine("proxy-dimension-text needs five texts"); return 1; }
            // The segment is only built; the loop below never reads it again. What gets printed
            // comes wholly from what its property setters left in proxy028's Module1.
            var segment = new DimensionSegmentProxy { Prefix = args[0], Suffix = args[1], Above = args[2], Below = args[3], ValueOverride = args[4] };
            // Each text field is looked up in Module1's dictionary by a key of two zero pointers,
            // -1 and the field's numeric value. One line is printed per enum member, in the order
            // Enum.GetValues gives them.
            foreach (DimensionSegmentTextFieldProxy field in Enum.GetValues(typeof(DimensionSegmentTextFieldProxy)))
                Console.WriteLine(field + ": " + proxy028::Module1.dimensionSegmentTextFields[(IntPtr.Zero, IntPtr.Zero, -1, (int)field)]);
            return 0;
        }

        [Verb("proxy-layout-rule", "clear|fixed|maximum|number <value>: makes a beam-system layout rule (030), prints whether the value is accepted")]
        static int ProxyLayoutRule(string[] args)
        {
            if (args.Length < 2) { Console.WriteLine("proxy-layout-rule needs a rule and a value"); return 1; }
            // The value is parsed with the invariant culture before the try. Only an
            // ArgumentExceptionProxy from a rule constructor is turned into "refused".
            double value = double.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // Any first word other than clear, fixed or maximum falls through to the
                // fixed-number rule. That rule gets the value truncated, so "3.7" becomes 3. The
                // two spacing rules get the justify type's zero value.
                LayoutRuleProxy rule = args[0] == "clear" ? new LayoutRuleClearSpacingProxy(value, default(BeamSystemJustifyTypeProxy))
                    : args[0] == "fixed" ? new LayoutRuleFixedDistanceProxy(value, default(BeamSystemJustifyTypeProxy))
                    : args[0] == "maximum" ? new LayoutRuleMaximumSpacingProxy(value)
                    : (LayoutRuleProxy)new LayoutRuleFixedNumberProxy((int)value);
                // Printing the runtime type name shows which branch of the choice above was taken.
                Console.WriteLine(rule.GetType().Name + " " + args[1] + ": accepted");
            }
            catch (ArgumentExceptionProxy)
            {
                Console.WriteLine(args[0] + " " + args[1] + ": refused");
            }
            // Acceptance and refusal both end with exit code 0; the outcome shows only in the
            // printed text.
            return 0;
        }

        [Verb("spd-blob", "<file>: hands the file as a content asset's RPC blob to 014's property blob buffer, prints the buffer's size")]
        static int SpdBlob(string[] args)
        {
            if (args.Length < 1) { Console.WriteLine("spd-blob needs a file"); return 1; }
            // The whole file is read into memory and becomes the asset's bytes, tagged as a
            // content asset.
            var asset = new Autodesk.Revit.Utility.Asset(Autodesk.Revit.Utility.AssetType.Content, File.ReadAllBytes(args[0]));
            int size;
            IntPtr buffer = Autodesk.Revit.DB.SPD.RevitAPIInternalAcess.GetPropertyBlobBuffer(asset, out size);
            Console.WriteLine("property blob buffer: " + size + " bytes");
            // The buffer is released with FreeHGlobal once its size is printed, so it must not be
            // touched after this line.
            Marshal.FreeHGlobal(buffer);
            return 0;
        }
    }
}
