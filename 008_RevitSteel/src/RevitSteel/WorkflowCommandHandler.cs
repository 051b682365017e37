/*
 * ICommand bound to Workflows menu items, where the command parameter is the clicked
 * ApplicationMenuItem. The workflow manager entry is always enabled and opens the workflow
 * browser. Every other item must carry its Workflow in Tag. It is enabled only when the native
 * manager exists, Workflow_Ptr_Exclaim returns false for the current workflow, and the native menu
 * services report that workflows can execute. Execute then passes that Workflow to
 * WorkflowManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Autodesk.Windows;

namespace RevitSteel
{
    public class WorkflowCommandHandler : ICommand
    {
        //
        // Private members
        public WorkflowCommandHandler() { }
        /// <summary>
        /// Raising the event makes bound WPF controls call CanExecute again and refresh their
        /// enabled state.
        /// </summary>
        public void FireCanExecuteChanged()
        {
            if (mpCanExecuteEvent != null)
                mpCanExecuteEvent(this, EventArgs.Empty);
        }
        unsafe public virtual Boolean CanExecute(Object parameter)
        {
            // A direct cast: a null parameter passes through to the final false, but a parameter
            // of another type throws InvalidCastException.
            ApplicationMenuItem appMenuItem = (ApplicationMenuItem)parameter;
            if (appMenuItem != null)
            {
                // The id comparison ignores case, matching the check in Execute and in
                // WorkflowMenuServices.
                if (string.Compare(appMenuItem.Id, "ID_SuitesWorkflowManager", true) == 0)
                    return true;
                // Throws InvalidCastException if Tag holds something other than a Workflow; an
                // empty Tag disables the item.
                Workflow workflow = (Workflow)appMenuItem.Tag;

                if (workflow == null)
                    return false;
                Autodesk.WorkflowCore.WorkflowManager* pMngr = Module1.Workflow_Manager_Instance();
                if (pMngr == null)
                    return false;
                // The call passes true along with the manager pointer, and its result is tested by
                // Workflow_Ptr_Exclaim; a true result disables every workflow item.
                Autodesk.WorkflowCore.Workflow* pActiveWorkflow = Module1.Workflow_Manager_GetCurrentWorkflow(pMngr, true);
                Boolean retI = Module1.Workflow_Ptr_Exclaim(pActiveWorkflow);
                if (retI)
                    return false;
                if (Module1.UIWorkflowMenuServices_CanExecuteWorkflow())
                    return true;
            }
            return false;
        }
        public virtual void Execute(Object parameter)
        {
            ApplicationMenuItem appMenuItem = (ApplicationMenuItem)parameter;
            if (appMenuItem != null)
            {
                if (string.Compare(appMenuItem.Id, "ID_SuitesWorkflowManager", true) == 0)
                {
                    WorkflowManager.ShowWorkflowBrowser();
                    return;
                }
                // This is not the manager so just get the workflow
                // from the aapmenu item tag and execute it.
                Workflow workflow = (Workflow)appMenuItem.Tag;
                if (workflow != null)
                {
                    WorkflowManager.ExecuteWorkflow(workflow);
                }
            }
        }
        private EventHandler mpCanExecuteEvent;
        //
        // event source for CanExecute to recalculate the button state...
        public virtual event EventHandler CanExecuteChanged
        {
            // Explicit accessors keep subscribers in mpCanExecuteEvent, the delegate that
            // FireCanExecuteChanged invokes.
            add
            { mpCanExecuteEvent = (EventHandler)Delegate.Combine(mpCanExecuteEvent, value); }
            remove
            { mpCanExecuteEvent = (EventHandler)Delegate.Remove(mpCanExecuteEvent, value); }
        }
    }
}
