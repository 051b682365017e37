/*
 * Tests how opening the workflows application menu fills it from WorkflowEngine. The menu keeps
 * the manager entry first, then a separator, then one item per registered workflow in registration
 * order, each carrying the workflow's id and display text. Each test clears the engine's static
 * registry first because that registry is shared between tests.
 */
using System.Linq;
using Autodesk.Windows;
using Autodesk.WorkflowCore;
using RevitSteel;
using Xunit;

namespace Tests
{
    public class WorkflowTests
    {
        static ApplicationMenuItem OpenMenu()
        {
            // The menu starts with only the manager entry, as the opening hook expects to find it.
            var menu = new ApplicationMenuItem { Id = "ID_SuitesWorkflows" };
            menu.Items.Add(new ApplicationMenuItem { Id = "ID_SuitesWorkflowManager" });
            WorkflowMenuServices.WorkflowMenuOpening(menu);
            return menu;
        }

        [Fact]
        public void MenuListsTheEngineWorkflowsAfterTheFixedEntries()
        {
            WorkflowEngine.Clear();
            // With no workflows registered, the menu holds just the manager entry and the
            // separator.
            Assert.Equal(2, OpenMenu().Items.Count);
            WorkflowEngine.Register("A", "Alpha", "first", "");
            WorkflowEngine.Register("B", "Beta", "second", "");
            var menu = OpenMenu();
            Assert.Equal(new[] { "ID_SuitesWorkflowManager", null, "A", "B" }, menu.Items.Select(i => i.Id));
            Assert.Equal("Beta", menu.Items[3].Text);
            Assert.IsType<RibbonSeparator>(menu.Items[1]);
        }

        [Fact]
        public void ExecutingAnItemRunsItsWorkflowAndTheManagerEntryShowsTheBrowser()
        {
            WorkflowEngine.Clear();
            WorkflowEngine.Register("A", "Alpha", "", "");
            WorkflowEngine.Register("B", "Beta", "", "");
            var menu = OpenMenu();
            var beta = (ApplicationMenuItem)menu.Items[3];
            Assert.True(beta.CommandHandler.CanExecute(beta));
            WorkflowEngine.CanExecuteWorkflow = false;
            // CanExecute follows the engine's flag, so clearing it disables every workflow item.
            Assert.False(beta.CommandHandler.CanExecute(beta));
            WorkflowEngine.CanExecuteWorkflow = true;
            // An item whose id is not a registered workflow cannot execute.
            Assert.False(beta.CommandHandler.CanExecute(new ApplicationMenuItem { Id = "X" }));
            beta.CommandHandler.Execute(beta);
            // Executing the item runs its workflow by id, which the engine records.
            Assert.Equal(new[] { "B" }, WorkflowEngine.Executed);
            Assert.True(beta.CommandHandler.CanExecute(beta));
            var manager = (ApplicationMenuItem)menu.Items[0];
            Assert.True(manager.CommandHandler.CanExecute(manager));
            // The manager entry shows the workflow browser instead of running a workflow.
            manager.CommandHandler.Execute(manager);
            Assert.Equal(1, WorkflowEngine.BrowserShown);
        }
    }
}
