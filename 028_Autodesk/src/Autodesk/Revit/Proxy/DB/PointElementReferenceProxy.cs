/*
 * Abstract base whose subclasses implement apply over a native document and reference point,
 * returning a bool marshalled as one byte.
 */
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
  internal abstract class PointElementReferenceProxy
  {
    [return: MarshalAs (UnmanagedType.U1)]
    internal unsafe abstract bool apply(global::ADocument* adoc, global::ReferencePoint* refPointElem );

    public PointElementReferenceProxy()
    {
    }
  }
}
