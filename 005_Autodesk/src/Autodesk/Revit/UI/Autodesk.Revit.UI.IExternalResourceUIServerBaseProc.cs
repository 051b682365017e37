/*
 * Adapts a managed IExternalResourceUIServer to the proxy interface IExternalResourceUIServerBase,
 * so calls made through the proxy are forwarded to the managed object.
 * IExternalResourceUIServerInterfaceWrapperCreator.create() must run before wrappers are needed:
 * its private constructor adds the creator to MapOfManagedWrapperCreators under
 * typeof(IExternalResourceUIServer), and createManagedWrapper then wraps any object that
 * implements that interface.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.UI;
using Autodesk.Revit;

namespace Autodesk.Revit.UI
{
  internal class IExternalResourceUIServerManagedWrapper : IExternalServerManagedWrapper, Autodesk.Revit.Proxy.UI.IExternalResourceUIServerBase
  {

    /// <summary>
    /// Casts the instance kept by the base class, giving null if that instance is not an
    /// IExternalResourceUIServer.
    /// </summary>
    internal IExternalResourceUIServer getManagedIExternalResourceUIServer()
    {
      return m_managedInstance as IExternalResourceUIServer;
    }

    internal IExternalResourceUIServerManagedWrapper(IExternalResourceUIServer managedInstance)
      : base(managedInstance)
    {
    }

    public virtual Guid GetDBServerId()
    {
      Guid result;
      result = new Guid();
      Guid returnValue = getManagedIExternalResourceUIServer().GetDBServerId();

      result = returnValue;
      return result;
    }

    public virtual void HandleBrowseResult(Autodesk.Revit.Proxy.DB.ExternalResourceUIBrowseResultTypeProxy resultType, string browsingItemPath)
    {
      getManagedIExternalResourceUIServer().HandleBrowseResult(resultType, browsingItemPath);
    }

  }


  internal class IExternalResourceUIServerInterfaceWrapperCreator : InterfaceManagedWrapperCreator
  {
    private static IExternalResourceUIServerInterfaceWrapperCreator s_managedWrapperCreator;
    private IExternalResourceUIServerInterfaceWrapperCreator()
    {
      MapOfManagedWrapperCreators.add(typeof(IExternalResourceUIServer), this);
    }

    public static void create()
    {
      s_managedWrapperCreator = new IExternalResourceUIServerInterfaceWrapperCreator();
    }


    /// <summary>
    /// Returns null rather than throwing for objects that don't implement the interface, so callers
    /// must check the result.
    /// </summary>
    public virtual ProxyInterfaceBase createManagedWrapper(object interfaceObject)
    {
      IExternalResourceUIServer managedInstance = (interfaceObject as IExternalResourceUIServer);

      if (managedInstance != null)
      {
        return new IExternalResourceUIServerManagedWrapper(managedInstance);
      }


      return null;
    }
  }
}
