// 008: the host's part for the workflows menu — register workflows with the engine stand-in, open
// the menu, print its items, execute one of them.
using System;
using Autodesk.Windows;
using Autodesk.WorkflowCore;
using RevitSteel;

namespace Example
{
    static partial class Program
    {
        [Verb("workflows", "<name>... : registers the named workflows, opens the Workflows menu, executes the second item (or the only one)")]
        static int Workflows(string[] args)
        {
            // Workflows get ids WF1, WF2 and so on in argument order. With no arguments, none are
            // registered.
            for (int i = 0; i < args.Length; i++)
                WorkflowEngine.Register("WF" + (i + 1), args[i], args[i] + " workflow", "Runs " + args[i]);
            var menu = new ApplicationMenuItem { Id = "ID_SuitesWorkflows" };
            // The menu starts out holding only the manager item.
            menu.Items.Add(new ApplicationMenuItem { Id = "ID_SuitesWorkflowManager", Text = "Workflow Manager" });
            WorkflowMenuServices.WorkflowMenuOpening(menu);
            Console.WriteLine("filter asked of the engine: " + WorkflowEngine.LastFilter + " | sort: " + WorkflowEngine.LastSort);
            foreach (RibbonItem item in menu.Items)
                Console.WriteLine("menu item: " + (item is RibbonSeparator ? "----" : item.Id + " \"" + item.Text + "\" " + item.Description));
            // This runs only when the menu holds more than two items.
            if (menu.Items.Count > 2)
            {
                // The index is capped at 3. With 3 items it picks index 2; with 5 or more it picks
                // index 3.
                var chosen = (ApplicationMenuItem)menu.Items[Math.Min(3, menu.Items.Count - 1)];
                // CanExecute is asked before and after Execute, so the two printed answers show
                // what executing changed.
                Console.WriteLine("can execute " + chosen.Id + " before any workflow is current: " + chosen.CommandHandler.CanExecute(chosen));
                chosen.CommandHandler.Execute(chosen);
                Console.WriteLine("the engine ran: " + string.Join(", ", WorkflowEngine.Executed));
                Console.WriteLine("can execute " + chosen.Id + " now: " + chosen.CommandHandler.CanExecute(chosen));
            }
            // Item 0 is taken to be the manager item added first above, and is cast as such.
            var manager = (ApplicationMenuItem)menu.Items[0];
            manager.CommandHandler.Execute(manager);
            Console.WriteLine("workflow browser shown: " + WorkflowEngine.BrowserShown);
            return 0;
        }
    }
}
