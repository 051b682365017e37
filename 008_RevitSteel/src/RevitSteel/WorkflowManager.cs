/*
 * Static entry points over the native workflow manager singleton, fetched through
 * Workflow_Manager_Instance on every call. Workflows lists all workflows, and GetWorkflows lists
 * only those matching a filter and sort string. Both walk a native iterator and wrap each current
 * pointer in a new Workflow, so each call returns fresh wrappers. ExecuteWorkflow and
 * ShowWorkflowBrowser forward directly to the native manager.
 */
using System;
using System.Collections.Generic;

namespace RevitSteel
{
    public sealed class WorkflowManager : IDisposable
    {
        //
        // Private members
        WorkflowManager() { }

        /// <summary>
        /// The IsValid check before the do-while makes it equivalent to a plain while loop, so an
        /// empty iterator yields an empty list.
        /// </summary>
        unsafe public static List<Workflow> Workflows
        {
            get
            {
                List<Workflow> workflows = new List<Workflow>();
                unsafe
                {
                    Autodesk.WorkflowCore.WorkflowIterator* native_iter = Module1.Workflow_Manager_CreateWorkflowIterator(Module1.Workflow_Manager_Instance());
                    if (Module1.Workflow_Iterator_IsValid(native_iter))
                    {
                        do
                        {
                            // The Workflow constructor throws ArgumentNullException if the
                            // iterator's current pointer is null, which aborts the whole listing.
                            Workflow iter = new Workflow(Module1.Workflow_Iterator_Current(native_iter));
                            workflows.Add(iter);
                            Module1.Workflow_Iterator_Next(native_iter);
                        } while (Module1.Workflow_Iterator_IsValid(native_iter));
                    }
                }
                return workflows;
            }
        }

        //
        // The workflows that match the filter, in the order the sort string asks of the engine
        unsafe public static List<Workflow> GetWorkflows(string filter, string sort)
        {
            List<Workflow> workflows = new List<Workflow>();
            // fixed pins both strings so native code receives stable, null-terminated UTF-16
            // pointers; a null string yields a null pointer.
            fixed (char* pFilter = filter, pSort = sort)
            {
                Autodesk.WorkflowCore.WorkflowIterator* native_iter = Module1.Workflow_Manager_CreateFilteredWorkflowIterator(Module1.Workflow_Manager_Instance(), pFilter, pSort);
                while (Module1.Workflow_Iterator_IsValid(native_iter))
                {
                    workflows.Add(new Workflow(Module1.Workflow_Iterator_Current(native_iter)));
                    Module1.Workflow_Iterator_Next(native_iter);
                }
            }
            return workflows;
        }

        unsafe public static void ExecuteWorkflow(Workflow workflow)
        {
            // A null workflow throws NullReferenceException here before any native call is made.
            Module1.Workflow_Manager_ExecuteWorkflow(Module1.Workflow_Manager_Instance(), workflow.GetNativeWorkflow());
        }

        unsafe public static void ShowWorkflowBrowser()
        {
            Module1.Workflow_Manager_ShowWorkflowBrowser(Module1.Workflow_Manager_Instance());
        }
        protected void Dispose(Boolean disposing)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
