using System;
using System.ServiceModel;

namespace Autodesk.Revit.RS.Common.ClientServer.Proxy
{
    /// <summary>
    /// Can't find IClientChannel in old .Net Framework.
    /// Define our own IChannelWrapper.
    /// This interface supports "using" semantics.
    /// </summary>
    public interface IChannelWrapper<T> : IDisposable
    {
        T Proxy { get; set; }
    }
}
