// Stand-in for the CAD host's own managed layer under its UI API (the part the host's native side
// talks to), as part 005's server wrappers call it: the proxy interfaces the host calls a server
// through, the proxy data it hands over (the document's units and the items of the selected
// elements, which the converted API data shares, so what a server sets is what the host reads
// back), the conversions, the wrapper base and the map of wrapper creators the host looks a
// server's wrapper up in, and the queue of native objects left for the host to release. Linked
// into part 005.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExternalService;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.UI.Mechanical;
using Autodesk.Revit.Proxy.UI.Plumbing;
using Autodesk.Revit.UI.Mechanical;
using Autodesk.Revit.UI.Plumbing;

namespace Autodesk.Revit.Proxy
{
  /// <summary>What the host holds of a managed server: its wrapper.</summary>
  public interface ProxyInterfaceBase
  {
  }
}

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>The host's browse result, handed on as the API's ExternalResourceUIBrowseResultType.</summary>
  public struct ExternalResourceUIBrowseResultTypeProxy
  {
    private readonly int m_value;

    public ExternalResourceUIBrowseResultTypeProxy(ExternalResourceUIBrowseResultType value)
    {
      m_value = (int)value;
    }

    public static implicit operator ExternalResourceUIBrowseResultType(ExternalResourceUIBrowseResultTypeProxy proxy)
    {
      return (ExternalResourceUIBrowseResultType)proxy.m_value;
    }
  }
}

namespace Autodesk.Revit.Proxy.UI
{
  public interface IExternalResourceUIServerBase : ProxyInterfaceBase
  {
    Guid GetDBServerId();
    void HandleBrowseResult(Autodesk.Revit.Proxy.DB.ExternalResourceUIBrowseResultTypeProxy resultType, string browsingItemPath);
  }
}

namespace Autodesk.Revit.Proxy.UI.Mechanical
{
  public interface IDuctFittingAndAccessoryPressureDropUIServerBase : ProxyInterfaceBase
  {
    Guid GetDBServerId();
    bool ShowSettings(DuctFittingAndAccessoryPressureDropUIDataProxy data);
  }

  public class DuctFittingAndAccessoryPressureDropUIDataProxy
  {
    public Units Units { get; set; }
    public IList<DuctFittingAndAccessoryPressureDropUIDataItem> Items { get; set; }
  }
}

namespace Autodesk.Revit.Proxy.UI.Plumbing
{
  public interface IPipeFittingAndAccessoryPressureDropUIServerBase : ProxyInterfaceBase
  {
    Guid GetDBServerId();
    bool ShowSettings(PipeFittingAndAccessoryPressureDropUIDataProxy data);
  }

  public class PipeFittingAndAccessoryPressureDropUIDataProxy
  {
    public Units Units { get; set; }
    public IList<PipeFittingAndAccessoryPressureDropUIDataItem> Items { get; set; }
  }
}

namespace Autodesk.Revit
{
  internal static partial class Helpers
  {
    internal static void ConvertToDuctFittingAndAccessoryPressureDropUIData(DuctFittingAndAccessoryPressureDropUIDataProxy proxy, ref DuctFittingAndAccessoryPressureDropUIData data)
    {
      data = new DuctFittingAndAccessoryPressureDropUIData(proxy.Units, proxy.Items);
    }

    internal static void ConvertToPipeFittingAndAccessoryPressureDropUIData(PipeFittingAndAccessoryPressureDropUIDataProxy proxy, ref PipeFittingAndAccessoryPressureDropUIData data)
    {
      data = new PipeFittingAndAccessoryPressureDropUIData(proxy.Units, proxy.Items);
    }
  }

  internal interface InterfaceManagedWrapperCreator
  {
    ProxyInterfaceBase createManagedWrapper(object interfaceObject);
  }

  /// <summary>The wrapper creator of each server interface, by the interface's type.</summary>
  internal static class MapOfManagedWrapperCreators
  {
    private static readonly Dictionary<Type, InterfaceManagedWrapperCreator> s_creators = new Dictionary<Type, InterfaceManagedWrapperCreator>();

    internal static void add(Type interfaceType, InterfaceManagedWrapperCreator creator)
    {
      s_creators[interfaceType] = creator;
    }

    /// <summary>The host's part: the wrapper of a server for the interface it is called through (null when none is made).</summary>
    internal static ProxyInterfaceBase createManagedWrapper(Type interfaceType, object interfaceObject)
    {
      InterfaceManagedWrapperCreator creator;
      return s_creators.TryGetValue(interfaceType, out creator) ? creator.createManagedWrapper(interfaceObject) : null;
    }
  }
}

namespace Autodesk.Revit.DB.ExternalService
{
  internal class IExternalServerManagedWrapper : ProxyInterfaceBase
  {
    protected IExternalServer m_managedInstance;

    internal IExternalServerManagedWrapper(IExternalServer managedInstance)
    {
      m_managedInstance = managedInstance;
    }
  }
}

namespace Autodesk.Revit.UI
{
  /// <summary>Native objects whose wrappers were finalized, left for the host to release on its own thread.</summary>
  internal static unsafe class GarbageCollector
  {
    internal static readonly List<IntPtr> PointersForRelease = new List<IntPtr>();

    internal static void AddPointerForRelease(void* ptr)
    {
      lock (PointersForRelease)
        PointersForRelease.Add((IntPtr)ptr);
    }
  }
}
