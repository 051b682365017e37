/*
 * Small helpers used around the model: a console warning, a near-zero test, list joining, and a
 * loader that builds a Model from an XML file. The loader replays the file's points, elements and
 * horizontal bounding curves through the model's importer calls in document order. ReadElements
 * recurses into Element nodes, so their content lands between StartElement and EndElement.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using AnalyticalVolumes.Geometry;

namespace AnalyticalVolumes
{
    public static class DebugMessage
    {
        public static void Warn(string message, string author, string date)
        {
            Console.Error.WriteLine("Warning: " + message);
        }
    }

    public static class MathUtils
    {
        private const double Tolerance = 1e-9;

        public static bool AlmostZero(double value)
        {
            // A value counts as zero only when its magnitude is strictly below 1e-9; 1e-9 itself
            // does not.
            return Math.Abs(value) < Tolerance;
        }
    }

    public static class Utils
    {
        public static string MakeString(List<int> values, char separator)
        {
            // An empty list yields an empty string.
            return string.Join(separator.ToString(), values);
        }

        // Reads a model saved as XML, ready for EndImport:
        // <Model VoxelSize="0.25" Min="x y z" Max="x y z">
        //   <Points Annotation="1">x y z x y z ...</Points>
        //   <Element CavityAnnotation="9"> <Points .../> ... </Element>
        //   <HorizontalBoundingCurve Annotation="5">x y z ...</HorizontalBoundingCurve>
        // </Model>
        public static void FromXmlFile(out Model model, string fileName)
        {
            XElement root = XDocument.Load(fileName).Root;
            // Only the first number of VoxelSize and the first triple of Min and Max are used; a
            // missing attribute becomes a null string, and ParseNumbers then throws.
            model = new Model(ParseNumbers((string)root.Attribute("VoxelSize"))[0],
                              ParseXYZs((string)root.Attribute("Min"))[0], ParseXYZs((string)root.Attribute("Max"))[0]);
            ReadElements(model, root);
        }

        private static void ReadElements(Model model, XElement parent)
        {
            foreach (XElement e in parent.Elements())
            {
                // Child elements with other names are skipped without error.
                switch (e.Name.LocalName)
                {
                    case "Points":
                        // The explicit int conversion throws when the attribute is missing.
                        int annotation = (int)e.Attribute("Annotation");
                        foreach (XYZ xyz in ParseXYZs(e.Value))
                            model.AddPoint(annotation, xyz);
                        break;
                    case "Element":
                        model.StartElement((int)e.Attribute("CavityAnnotation"));
                        ReadElements(model, e);
                        model.EndElement();
                        break;
                    case "HorizontalBoundingCurve":
                        int curveAnnotation = (int)e.Attribute("Annotation");
                        // The curve's annotation is used both to start the curve and for each of
                        // its points.
                        model.StartHorizontalBoundingCurve(curveAnnotation);
                        foreach (XYZ xyz in ParseXYZs(e.Value))
                            model.AddPoint(curveAnnotation, xyz);
                        model.EndHorizontalBoundingCurve();
                        break;
                }
            }
        }

        private static double[] ParseNumbers(string text)
        {
            // Whitespace and commas both separate numbers and empty entries are dropped, so "1, 2
            // 3" gives 1, 2, 3; the invariant culture keeps '.' as the decimal mark.
            return text.Split(new[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries)
                       .Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        private static List<XYZ> ParseXYZs(string text)
        {
            double[] n = ParseNumbers(text);
            List<XYZ> xyzs = new List<XYZ>();
            // Leftover numbers that do not fill a triple are dropped: 7 numbers give 2 points.
            for (int i = 0; i + 2 < n.Length; i += 3)
                xyzs.Add(new XYZ(n[i], n[i + 1], n[i + 2]));
            return xyzs;
        }
    }
}
