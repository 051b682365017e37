/*
 * Lets a managed implementation of the pipe fitting and accessory pressure drop UI server be
 * called through its proxy interface. GetDBServerId is forwarded as is, and ShowSettings converts
 * the proxy data into a PipeFittingAndAccessoryPressureDropUIData through Helpers, then returns
 * the managed server's bool result. Calling create() on the creator class adds it to
 * MapOfManagedWrapperCreators for typeof(IPipeFittingAndAccessoryPressureDropUIServer), so later
 * createManagedWrapper calls can wrap matching objects.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.UI.Plumbing;
using Autodesk.Revit;

namespace Autodesk.Revit.UI.Plumbing
{
  internal class IPipeFittingAndAccessoryPressureDropUIServerManagedWrapper : IExternalServerManagedWrapper, Autodesk.Revit.Proxy.UI.Plumbing.IPipeFittingAndAccessoryPressureDropUIServerBase
  {

    internal IPipeFittingAndAccessoryPressureDropUIServer getManagedIPipeFittingAndAccessoryPressureDropUIServer()
    {
      return m_managedInstance as IPipeFittingAndAccessoryPressureDropUIServer;
    }

    internal IPipeFittingAndAccessoryPressureDropUIServerManagedWrapper(IPipeFittingAndAccessoryPressureDropUIServer managedInstance)
      : base(managedInstance)
    {
    }

    public virtual Guid GetDBServerId()
    {
      Guid result;
      result = new Guid();
      Guid returnValue = getManagedIPipeFittingAndAccessoryPressureDropUIServer().GetDBServerId();

      result = returnValue;
      return result;
    }

    public virtual bool ShowSettings(PipeFittingAndAccessoryPressureDropUIDataProxy data)
    {
      // Filled in place by the ref argument of the conversion; the managed server receives this
      // converted object rather than the proxy.
      PipeFittingAndAccessoryPressureDropUIData pipeFittingAndAccessoryPressureDropUIData = null;
      Helpers.ConvertToPipeFittingAndAccessoryPressureDropUIData(data, ref pipeFittingAndAccessoryPressureDropUIData);
      bool returnValue = getManagedIPipeFittingAndAccessoryPressureDropUIServer().ShowSettings(pipeFittingAndAccessoryPressureDropUIData);

      return returnValue;
    }

  }


  internal class IPipeFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator : InterfaceManagedWrapperCreator
  {
    private static IPipeFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator s_managedWrapperCreator;
    private IPipeFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator()
    {
      MapOfManagedWrapperCreators.add(typeof(IPipeFittingAndAccessoryPressureDropUIServer), this);
    }

    public static void create()
    {
      // Repeated calls rerun the constructor and its add call for the same type, and the static
      // field holds only the latest creator.
      s_managedWrapperCreator = new IPipeFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator();
    }


    /// <summary>
    /// Returns null, not an exception, when the object lacks the pipe server interface.
    /// </summary>
    public virtual ProxyInterfaceBase createManagedWrapper(object interfaceObject)
    {
      IPipeFittingAndAccessoryPressureDropUIServer managedInstance = (interfaceObject as IPipeFittingAndAccessoryPressureDropUIServer);

      if (managedInstance != null)
      {
        return new IPipeFittingAndAccessoryPressureDropUIServerManagedWrapper(managedInstance);
      }


      return null;
    }
  }
}
