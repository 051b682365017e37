/*
 * Opaque 8-byte value types matching native WorkflowCore classes; the RevitSteel classes only hold
 * pointers to them and pass those pointers to native functions.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Autodesk.WorkflowCore
{
    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    public struct Workflow
    {
        private long _unused64;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct WorkflowIterator
    {
        private long _unused64;
    }

    [StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
    internal struct WorkflowManager
    {
        private long _unused64;
    }
}
