using System;
using System.Collections.Generic;

namespace RevitSteel
{
    public sealed class WorkflowManager : IDisposable
    {
        //
        // Private members
        WorkflowManager() { }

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
                            Workflow iter = new Workflow(Module1.Workflow_Iterator_Current(native_iter));
                            workflows.Add(iter);
                        } while (Module1.Workflow_Iterator_IsValid(native_iter));
                    }
                }
                return workflows;
            }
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
