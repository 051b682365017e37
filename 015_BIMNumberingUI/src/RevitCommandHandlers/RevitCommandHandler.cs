/*
 * Links one Revit command id to the add-in's own execute and can-execute logic. A subclass passes
 * the command id to the constructor and implements ExecuteCommand. Register finds the command,
 * creates an add-in binding and attaches handlers that forward to ExecuteCommand and
 * CanExecuteCommand. Unregister removes the binding only if Register succeeded.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace BIM.Numbering.UI.RevitCommandHandlers
{
    public abstract class RevitCommandHandler
    {
        /// <summary>
        /// Non-null only after a successful Register; Unregister depends on this.
        /// </summary>
        private RevitCommandId m_revitCommand = null;
        private string m_cmdId = string.Empty;

        public RevitCommandHandler(string cmdId)
        {
            m_cmdId = cmdId;
        }

        /// <summary>
        /// Command execution.
        /// </summary>
        protected abstract void ExecuteCommand(UIApplication uiApp);

        /// <summary>
        /// Call once at application startup.
        /// </summary>
        public void Register(UIControlledApplication application)
        {
            // If the id is unknown, this stays null and nothing is bound.
            m_revitCommand = RevitCommandId.LookupCommandId(m_cmdId);
            if (null != m_revitCommand)
            {

                // Some PostableCommands can't be made into AddInCommands
                AddInCommandBinding revitCommandBinding = null;
                try
                {
                    revitCommandBinding = application.CreateAddInCommandBinding(m_revitCommand);
                }
                catch
                {
                    // A binding that cannot be created is treated the same as an unknown id.
                    revitCommandBinding = null;
                }

                if (null != revitCommandBinding)
                {
                    revitCommandBinding.Executed +=
                      new System.EventHandler<ExecutedEventArgs>((s, e) =>
                      {
                          // The handler does nothing when the sender is not a UIApplication.
                          if (s is UIApplication)
                          {
                              ExecuteCommand(s as UIApplication);
                          }
                      });
                    revitCommandBinding.CanExecute +=
                      new System.EventHandler<CanExecuteEventArgs>((s, e) =>
                      {
                          // The command is disabled when there is no active document, before the
                          // subclass check runs, so CanExecuteCommand overrides can assume
                          // ActiveUIDocument is non-null.
                          e.CanExecute =
                            s != null
                            && s is UIApplication
                            && (s as UIApplication).ActiveUIDocument != null
                            && CanExecuteCommand(s as UIApplication);
                      });
                }
                else
                {
                    // Cleared so Unregister does not try to remove a binding that was never
                    // created.
                    m_revitCommand = null;
                }
            }
        }

        /// <summary>
        /// Call once at application shutdown.
        /// </summary>
        public void Unregister(UIControlledApplication application)
        {
            if (null != m_revitCommand)
                application.RemoveAddInCommandBinding(m_revitCommand);
        }

        /// <summary>
        /// Override this function to perform specialized checking whether the command can be executed.
        /// </summary>
        protected virtual bool CanExecuteCommand(UIApplication uiApp)
        {
            return true;
        }
    }
}
