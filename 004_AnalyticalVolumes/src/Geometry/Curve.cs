/*
 * Keeps an ordered list of XYZ points. Clone builds a new list that holds the same XYZ instances,
 * so changing a point through XYZ.Add or Mult shows in both curves.
 */
using System.Collections.Generic;

namespace AnalyticalVolumes.Geometry
{
    public class Curve
    {
        private List<XYZ> _xyzs = new List<XYZ>();

        public void Add(XYZ xyz)
        {
            _xyzs.Add(xyz);
        }

        public void Add(IList<XYZ> xyzs)
        {
            _xyzs.AddRange(xyzs);
        }

        public XYZ GetItemAt(int index)
        {
            return _xyzs[index];
        }

        public int Count { get { return _xyzs.Count; } }

        public Curve Clone
        {
            get
            {
                Curve curve = new Curve();
                curve.Add(_xyzs);
                return curve;
            }
        }
    }
}
