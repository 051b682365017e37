using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Autodesk.Revit.Proxy.DB
{
//
///<summary> 
///Defines an inferface providing access to connectors. 
///</summary>
///
class ConnectorElementProxy : ElementProxy, IConnectorBase
{
    internal unsafe ConnectorElementProxy(global::ConnectorElem* @object, bool owned)
        : base(@object, owned)
    {
    }

    //
    ///<summary>
    /// The destructor of the wrapper. 
    ///</summary>
    ///
    private void dispose()
    {
        // Explicit dispose passes true so overrides release everything.
        ReleaseUnmanagedResources(true);
    }

    //
    ///<summary>
    /// Clean up the unmanaged resources.
    ///</summary>
    ///
    private void dispose0()
    {
        // The finalizer path passes false. By the contract of the disposing flag, overrides should
        // then do nothing.
        ReleaseUnmanagedResources(false);
    }

    //
    ///<summary>
    /// Override the dispose method to clean up the unmanaged resources.
    ///</summary>
    ///
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
        // Both branches run the local release inside try/finally, so base.Dispose always runs,
        // with the same flag.
        if (disposing)
        {
            try
            {
                dispose();
            }
            finally
            {
                //Call back the base Dispose to destroy itself.
                base.Dispose(true);
            }
        }
        else
        {
            // Still guarded on the finalizer path, so a throwing release cannot skip the base
            // dispose.
            try
            {
                dispose0();
            }
            finally
            {
                //Call back the base Dispose to destroy itself.
                base.Dispose(false);
            }
        }
    }

    //
    ///<summary>
    /// release any unmanaged resources.
    ///</summary>
    ///<param name="disposing"> 
    /// If true, manually clean all the resources. If false, to do nothing.
    /// </param>
    ///
    internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
    { 
    }

    /// <summary>
    /// Returns null unless the element exists and is a ConnectorElem.
    /// </summary>
    internal unsafe global::ConnectorElem* getNativeObjectAsConnectorElem()
    {
        global::AObject* element = (global::AObject*)getElement();
        if (element != null && Module1.dtIsKindOf(element, Module1.getConnectorElemRuntimeClass()))
            return (global::ConnectorElem*)element;
        return null;
    }
}
}
