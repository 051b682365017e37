// Stand-in for the CAD host's command ids, add-in command bindings and active document: a binding
// keeps the handlers an add-in attaches, and the host asks them (AskCanExecute, Execute) the way
// its ribbon and keyboard would. One command takes at most one add-in binding.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public partial class RevitCommandId
    {
        RevitCommandId(string name) { Name = name; }
        public string Name { get; }

        /// <summary>The id of a host command by its name; null for an empty name.</summary>
        public static RevitCommandId LookupCommandId(string name)
        {
            return string.IsNullOrEmpty(name) ? null : new RevitCommandId(name);
        }
    }

    public partial class AddInCommandBinding
    {
        internal AddInCommandBinding(RevitCommandId commandId) { RevitCommandId = commandId; }
        public RevitCommandId RevitCommandId { get; }
        public event EventHandler<ExecutedEventArgs> Executed;
        public event EventHandler<CanExecuteEventArgs> CanExecute;

        /// <summary>The host's part: asks the binding whether the command may run now (no handler: no).</summary>
        public bool AskCanExecute(UIApplication app)
        {
            var args = new CanExecuteEventArgs(RevitCommandId, app.ActiveUIDocument == null ? null : app.ActiveUIDocument.Document);
            if (CanExecute != null)
                CanExecute(app, args);
            return args.CanExecute;
        }

        /// <summary>The host's part: runs the command through the binding.</summary>
        public void Execute(UIApplication app)
        {
            if (Executed != null)
                Executed(app, new ExecutedEventArgs(RevitCommandId, app.ActiveUIDocument == null ? null : app.ActiveUIDocument.Document));
        }
    }

    public partial class UIControlledApplication
    {
        readonly Dictionary<string, AddInCommandBinding> commandBindings = new Dictionary<string, AddInCommandBinding>();

        public AddInCommandBinding CreateAddInCommandBinding(RevitCommandId commandId)
        {
            if (commandBindings.ContainsKey(commandId.Name))
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The command " + commandId.Name + " is already bound.");
            return commandBindings[commandId.Name] = new AddInCommandBinding(commandId);
        }

        public void RemoveAddInCommandBinding(RevitCommandId commandId)
        {
            commandBindings.Remove(commandId.Name);
        }

        /// <summary>The host's part: the binding of a command, or null when no add-in took it.</summary>
        public AddInCommandBinding GetAddInCommandBinding(string commandName)
        {
            AddInCommandBinding binding;
            return commandBindings.TryGetValue(commandName, out binding) ? binding : null;
        }
    }

    public partial class UIDocument
    {
        public UIDocument(Document document) { Document = document; }
        public Document Document { get; }
    }

    public partial class UIApplication
    {
        /// <summary>The document in the active view; the run sets it.</summary>
        public UIDocument ActiveUIDocument { get; set; }
    }

    public partial class TaskDialog
    {
        public string ExpandedContent { get; set; }
    }
}

namespace Autodesk.Revit.UI.Events
{
    public partial class ExecutedEventArgs : EventArgs
    {
        public ExecutedEventArgs(RevitCommandId commandId, Document document) { CommandId = commandId; ActiveDocument = document; }
        public RevitCommandId CommandId { get; }
        public Document ActiveDocument { get; }
    }

    public partial class CanExecuteEventArgs : EventArgs
    {
        public CanExecuteEventArgs(RevitCommandId commandId, Document document) { CommandId = commandId; ActiveDocument = document; }
        public RevitCommandId CommandId { get; }
        public Document ActiveDocument { get; }
        public bool CanExecute { get; set; }
    }
}
