/*
 * Rebuilds the Workflows application submenu each time it opens. It keeps the existing workflow
 * manager entry, followed by a separator. It then appends one item per workflow returned by the
 * native filtered query, in the order the query yields. Each item stores its Workflow in Tag and
 * gets a WorkflowCommandHandler, which reads that Tag to decide enablement and to run the
 * workflow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Windows;
using adWin = Autodesk.Windows;

namespace RevitSteel
{
    public class WorkflowMenuServices : IDisposable
    {
        //
        // Private members
        WorkflowMenuServices() { }
        public static void WorkflowMenuOpening(adWin.ApplicationMenuItem menuItem)
        {
            // Any other menu is left unchanged, and so is a null one.
            if (menuItem != null &&
                (string.Compare(menuItem.Id, "ID_SuitesWorkflows", true) == 0))
            {
                adWin.ApplicationMenuItem mngrMenuItem = null;
                foreach (RibbonItem item in menuItem.Items)
                {
                    // The direct cast throws for items that are not ApplicationMenuItem. After a
                    // rebuild the manager item is first, so the loop breaks before it reaches the
                    // separator.
                    adWin.ApplicationMenuItem menu_item = (adWin.ApplicationMenuItem)item;
                    if (menu_item != null && (string.Compare(menu_item.Id, "ID_SuitesWorkflowManager", true) == 0))
                    {
                        mngrMenuItem = menu_item;
                        break;
                    }
                }
                // The manager item is found before clearing, so it can be re-added at the top.
                menuItem.Items.Clear();
                
                if (mngrMenuItem != null)
                {
                    // An existing handler is kept; one is created only when none is set.
                    if (mngrMenuItem.CommandHandler == null)
                        mngrMenuItem.CommandHandler = new WorkflowCommandHandler();
                    menuItem.Items.Add(mngrMenuItem);
                    menuItem.Items.Add(new RibbonSeparator());
                }               
               {
                    // The filter and sort strings are passed to the native iterator unchanged.
                    List<Workflow> workflows = WorkflowManager.GetWorkflows("PrimaryProduct=Id_Revit:2015.0" +",IsExecutable=true",
                                                                "TargetProduct:0,IsTemplate:0,Name:0");
                    int i = 0;
                    if (0 < workflows.Count)
                    {
                        do
                        {
                            Workflow workflow = workflows[i];
                            if (workflow != null)
                            {
                                ApplicationMenuItem item = new ApplicationMenuItem();
                                item.Text = workflow.Name;
                                item.Description = workflow.Description;
                                item.ToolTip = workflow.Tooltip;
                                item.Id = workflow.Id;
                                // Each item gets its own handler, and Tag carries the Workflow
                                // that the handler's CanExecute and Execute read.
                                item.CommandHandler = new WorkflowCommandHandler();
                                item.Tag = workflow;
                                item.MaxDescriptionLines = 3;

                                menuItem.Items.Add(item);
                            }
                            i += 1;
                        } while (i < workflows.Count);
                    }
                }
            }

        }
        protected virtual void Dispose(Boolean disposing)
        {
        }
        /// <summary>
        /// Calls the virtual overload with disposing set to true and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
