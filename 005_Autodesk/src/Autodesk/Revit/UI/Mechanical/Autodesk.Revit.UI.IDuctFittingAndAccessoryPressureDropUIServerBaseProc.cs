/*
 * Lets a managed implementation of the duct fitting and accessory pressure drop UI server be
 * driven through its proxy counterpart. The managed wrapper passes GetDBServerId through unchanged
 * and, for ShowSettings, first converts the proxy data into a
 * DuctFittingAndAccessoryPressureDropUIData before calling the managed server and returning its
 * answer. The creator class registers itself for
 * typeof(IDuctFittingAndAccessoryPressureDropUIServer) in MapOfManagedWrapperCreators when
 * create() is called, and after that builds wrappers for matching objects.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.UI.Mechanical;
using Autodesk.Revit;

namespace Autodesk.Revit.UI.Mechanical
{
  internal class IDuctFittingAndAccessoryPressureDropUIServerManagedWrapper : IExternalServerManagedWrapper, Autodesk.Revit.Proxy.UI.Mechanical.IDuctFittingAndAccessoryPressureDropUIServerBase
  {

    internal IDuctFittingAndAccessoryPressureDropUIServer getManagedIDuctFittingAndAccessoryPressureDropUIServer()
    {
      return m_managedInstance as IDuctFittingAndAccessoryPressureDropUIServer;
    }

    internal IDuctFittingAndAccessoryPressureDropUIServerManagedWrapper(IDuctFittingAndAccessoryPressureDropUIServer managedInstance)
      : base(managedInstance)
    {
    }

    public virtual Guid GetDBServerId()
    {
      Guid result;
      result = new Guid();
      Guid returnValue = getManagedIDuctFittingAndAccessoryPressureDropUIServer().GetDBServerId();

      result = returnValue;
      return result;
    }

    public virtual bool ShowSettings(DuctFittingAndAccessoryPressureDropUIDataProxy data)
    {
      // Starts as null and is filled by Helpers through the ref argument; the managed server sees
      // only this converted object, never the proxy.
      DuctFittingAndAccessoryPressureDropUIData ductFittingAndAccessoryPressureDropUIData = null;
      Helpers.ConvertToDuctFittingAndAccessoryPressureDropUIData(data, ref ductFittingAndAccessoryPressureDropUIData);
      bool returnValue = getManagedIDuctFittingAndAccessoryPressureDropUIServer().ShowSettings(ductFittingAndAccessoryPressureDropUIData);

      return returnValue;
    }

  }


  internal class IDuctFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator : InterfaceManagedWrapperCreator
  {
    private static IDuctFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator s_managedWrapperCreator;
    private IDuctFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator()
    {
      MapOfManagedWrapperCreators.add(typeof(IDuctFittingAndAccessoryPressureDropUIServer), this);
    }

    public static void create()
    {
      // Each call runs the constructor again, repeating the add call for the same type; the static
      // field keeps only the newest creator.
      s_managedWrapperCreator = new IDuctFittingAndAccessoryPressureDropUIServerInterfaceWrapperCreator();
    }


    /// <summary>
    /// An object that is not an IDuctFittingAndAccessoryPressureDropUIServer yields null instead of
    /// a wrapper.
    /// </summary>
    public virtual ProxyInterfaceBase createManagedWrapper(object interfaceObject)
    {
      IDuctFittingAndAccessoryPressureDropUIServer managedInstance = (interfaceObject as IDuctFittingAndAccessoryPressureDropUIServer);

      if (managedInstance != null)
      {
        return new IDuctFittingAndAccessoryPressureDropUIServerManagedWrapper(managedInstance);
      }


      return null;
    }
  }
}
