// Stand-in for the CAD host's native UI engine, as the disposers of part 005's native-object
// wrappers call it: plain declarations of its functions (the engine is not here, so they only run
// where it is), the application struct, and the weak references the wrappers keep to objects they
// don't own (a reference holds the object's address until it is disposed). Linked into part 005.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct RevitApplication
{
  private long app;
}

internal static unsafe class NativeAPI
{
  [DllImport("HostNativeUI")]
  internal static extern RevitApplication* GetCurrentRevitApplication();
}

internal static unsafe class Destructors
{
  [DllImport("HostNativeUI")]
  internal static extern void DestroySelectionUIOptions(SelectionUIOptions* ptr);

  [DllImport("HostNativeUI")]
  internal static extern void DestroyDoubleClickOptions(DoubleClickOptions* ptr);

  [DllImport("HostNativeUI")]
  internal static extern void DestroySetupEnergySimulationDialog(SetupEnergySimulationDialog* ptr);
}

namespace Autodesk.Revit
{
  internal static unsafe partial class Helpers
  {
    [DllImport("HostNativeUI")]
    internal static extern void HandleCplusplusVirtualMemMI(void* ptr);
  }
}

/// <summary>Weak reference to a native SelectionUIOptions.</summary>
internal unsafe struct brb : IDisposable
{
  private SelectionUIOptions* m_ptr;
  internal brb(SelectionUIOptions* ptr) { m_ptr = ptr; }
  public SelectionUIOptions* getValidPtr() { return m_ptr; }
  public void Dispose() { m_ptr = null; }
}

/// <summary>Weak reference to a native DoubleClickOptions.</summary>
internal unsafe struct bqz : IDisposable
{
  private DoubleClickOptions* m_ptr;
  internal bqz(DoubleClickOptions* ptr) { m_ptr = ptr; }
  public DoubleClickOptions* getValidPtr() { return m_ptr; }
  public void Dispose() { m_ptr = null; }
}

/// <summary>Weak reference to a native SetupEnergySimulationDialog.</summary>
internal unsafe struct brc : IDisposable
{
  private SetupEnergySimulationDialog* m_ptr;
  internal brc(SetupEnergySimulationDialog* ptr) { m_ptr = ptr; }
  public SetupEnergySimulationDialog* getValidPtr() { return m_ptr; }
  public void Dispose() { m_ptr = null; }
}
