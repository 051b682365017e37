// Stand-in for the native workflow engine that part 008 calls (the Module1 functions over the
// opaque WorkflowCore structs). It holds the workflows a run registers and records what it was
// asked to run; linked into part 008.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Autodesk.WorkflowCore
{
    /// <summary>The run's side of the engine stand-in.</summary>
    public static class WorkflowEngine
    {
        internal static readonly List<string[]> workflows = new List<string[]>();

        /// <summary>Registers a workflow; returns its index in the engine's order.</summary>
        public static int Register(string id, string name, string description, string tooltip)
        {
            workflows.Add(new[] { id, name, description, tooltip });
            return workflows.Count - 1;
        }

        public static void Clear() { workflows.Clear(); Executed.Clear(); BrowserShown = 0; CurrentWorkflow = -1; }

        /// <summary>The ids of the workflows the engine ran, in order.</summary>
        public static List<string> Executed { get; } = new List<string>();
        public static int BrowserShown { get; internal set; }
        /// <summary>The engine's current workflow (an index, -1 for none).</summary>
        public static int CurrentWorkflow { get; set; } = -1;
        /// <summary>Whether the host lets a workflow run now.</summary>
        public static bool CanExecuteWorkflow { get; set; } = true;
        /// <summary>The filter and sort strings of the last workflow query.</summary>
        public static string LastFilter { get; internal set; }
        public static string LastSort { get; internal set; }
    }
}

internal static unsafe class Module1
{
    // A native object here is a block whose first 8 bytes hold an index (workflow) or a position (iterator).
    static long* Alloc(long value)
    {
        long* p = (long*)Marshal.AllocHGlobal(8);
        *p = value;
        return p;
    }

    static Autodesk.WorkflowCore.WorkflowManager* manager;

    internal static Autodesk.WorkflowCore.WorkflowManager* Workflow_Manager_Instance()
    {
        if (manager == null)
            manager = (Autodesk.WorkflowCore.WorkflowManager*)Alloc(0);
        return manager;
    }

    internal static Autodesk.WorkflowCore.Workflow* Workflow_Manager_GetCurrentWorkflow(Autodesk.WorkflowCore.WorkflowManager* manager, bool create)
    {
        // with create, the engine makes a (blank) current workflow when it has none
        int current = Autodesk.WorkflowCore.WorkflowEngine.CurrentWorkflow;
        return current < 0 && !create ? null : (Autodesk.WorkflowCore.Workflow*)Alloc(current);
    }

    internal static bool Workflow_Ptr_Exclaim(Autodesk.WorkflowCore.Workflow* workflow) { return workflow == null; }

    internal static bool UIWorkflowMenuServices_CanExecuteWorkflow() { return Autodesk.WorkflowCore.WorkflowEngine.CanExecuteWorkflow; }

    internal static Autodesk.WorkflowCore.WorkflowIterator* Workflow_Manager_CreateWorkflowIterator(Autodesk.WorkflowCore.WorkflowManager* manager)
    {
        return (Autodesk.WorkflowCore.WorkflowIterator*)Alloc(0);
    }

    internal static Autodesk.WorkflowCore.WorkflowIterator* Workflow_Manager_CreateFilteredWorkflowIterator(Autodesk.WorkflowCore.WorkflowManager* manager, char* filter, char* sort)
    {
        Autodesk.WorkflowCore.WorkflowEngine.LastFilter = new string(filter);
        Autodesk.WorkflowCore.WorkflowEngine.LastSort = new string(sort);
        return Workflow_Manager_CreateWorkflowIterator(manager);
    }

    internal static bool Workflow_Iterator_IsValid(Autodesk.WorkflowCore.WorkflowIterator* iterator)
    {
        return *(long*)iterator < Autodesk.WorkflowCore.WorkflowEngine.workflows.Count;
    }

    internal static Autodesk.WorkflowCore.Workflow* Workflow_Iterator_Current(Autodesk.WorkflowCore.WorkflowIterator* iterator)
    {
        return (Autodesk.WorkflowCore.Workflow*)Alloc(*(long*)iterator);
    }

    internal static void Workflow_Iterator_Next(Autodesk.WorkflowCore.WorkflowIterator* iterator) { *(long*)iterator += 1; }

    internal static void Workflow_Manager_ExecuteWorkflow(Autodesk.WorkflowCore.WorkflowManager* manager, Autodesk.WorkflowCore.Workflow* workflow)
    {
        Autodesk.WorkflowCore.WorkflowEngine.Executed.Add(Field(workflow, 0));
        Autodesk.WorkflowCore.WorkflowEngine.CurrentWorkflow = (int)*(long*)workflow;
    }

    internal static void Workflow_Manager_ShowWorkflowBrowser(Autodesk.WorkflowCore.WorkflowManager* manager)
    {
        Autodesk.WorkflowCore.WorkflowEngine.BrowserShown++;
    }

    static string Field(Autodesk.WorkflowCore.Workflow* workflow, int field)
    {
        return Autodesk.WorkflowCore.WorkflowEngine.workflows[(int)*(long*)workflow][field];
    }

    // Copies a text into the caller's buffer the native way: returns its length, writes at most count chars with the terminator.
    static int Copy(string text, char* buffer, int count)
    {
        if (buffer != null && count > 0)
        {
            int n = Math.Min(text.Length, count - 1);
            for (int i = 0; i < n; i++)
                buffer[i] = text[i];
            buffer[n] = '\0';
        }
        return text.Length;
    }

    internal static int Workflow_GetId(Autodesk.WorkflowCore.Workflow* workflow, char* buffer, int count) { return Copy(Field(workflow, 0), buffer, count); }
    internal static int Workflow_GetName(Autodesk.WorkflowCore.Workflow* workflow, char* buffer, int count) { return Copy(Field(workflow, 1), buffer, count); }
    internal static int Workflow_GetDescription(Autodesk.WorkflowCore.Workflow* workflow, char* buffer, int count) { return Copy(Field(workflow, 2), buffer, count); }
    internal static int Workflow_GetTooltip(Autodesk.WorkflowCore.Workflow* workflow, char* buffer, int count) { return Copy(Field(workflow, 3), buffer, count); }

    internal static void* operator_new(ulong size) { return (void*)Marshal.AllocHGlobal((IntPtr)(long)size); }
    internal static void operator_delete(void* p) { Marshal.FreeHGlobal((IntPtr)p); }
}
