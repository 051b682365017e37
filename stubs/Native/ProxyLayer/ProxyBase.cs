// Stand-in for the CAD host's side of its API proxy layer, shared by parts 028 and 030: the proxy base
// classes, the proxy exceptions and the native element types every proxy names. The proxies keep the
// native pointer they are given and hand it back; generated from the build's errors, smallest bodies.
using System;
using System.Runtime.InteropServices;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("example")]

internal unsafe struct AObject { }
internal unsafe struct ControlledDocAccess { }
internal unsafe struct Element { }
internal unsafe struct ElementId { }
internal unsafe struct ProxyLink { }
internal unsafe struct ReferenceableClass
{
  internal unsafe struct ProxyHolder { }
}
internal unsafe struct RevitApplication { }
namespace Autodesk.Revit.Proxy.DB
{
  internal unsafe class APIObjectProxy : IDisposable
  {
    internal APIObjectProxy() { }
    public virtual unsafe void ReleaseUnmanagedResources() { }
    internal APIObjectProxy(void* a0) { }
    public void Dispose() { Dispose(true); }
    protected virtual void Dispose(bool disposing) { if (disposing) ReleaseUnmanagedResources(); }
  }
  internal unsafe partial class DocumentProxy { }
  internal unsafe class ElementProxy : Autodesk.Revit.Proxy.DB.APIObjectProxy
  {
    internal ElementProxy() { }
    internal Autodesk.Revit.Proxy.DB.DocumentProxy Document;
    void* m_object;
    internal ElementProxy(void* @object, bool owned) { m_object = @object; }
    internal ElementProxy(void* @object) { m_object = @object; }
    internal ElementProxy(ControlledDocAccess* doc, ElementId* id) { }
    internal AObject* getElement() => (AObject*)m_object;
    internal Element* getNativeObjectAsElement() => (Element*)m_object;
  }
  internal unsafe class ElementTypeProxy : Autodesk.Revit.Proxy.DB.ElementProxy
  {
    internal ElementTypeProxy() { }
    internal ElementTypeProxy(void* @object, bool owned) : base(@object, owned) { }
    internal ElementTypeProxy(void* @object) : base(@object) { }
    internal ElementTypeProxy(ControlledDocAccess* doc, ElementId* id) : base(doc, id) { }
  }
}
namespace Autodesk.Revit.Proxy.Exceptions
{
  internal unsafe class ArgumentNullExceptionProxy : Exception
  {
    internal ArgumentNullExceptionProxy(FunctionIdProxy id, string argName, string message = null) : base(message) { }
  }
  internal unsafe class FunctionIdProxy
  {
    internal FunctionIdProxy(string file, int line, string function) { }
  }
}
