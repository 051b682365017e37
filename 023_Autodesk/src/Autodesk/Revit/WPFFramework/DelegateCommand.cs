/*
 * An ICommand that hands Execute and CanExecute to delegates passed in at construction, so a view
 * model can bind a control to a lambda without writing a command class.
 */
using System;
using System.Windows.Input;

namespace Autodesk.Revit.WPFFramework
{
    /// <summary>
    /// Generic command for handling use cases where an implementation based on inheriting ICommand is overkill.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        #region Data
            
        readonly Predicate<object> _canExecute;
        readonly Action<object> _execute;
        #endregion

        #region Constructors

        /// <summary>
        /// With no predicate, CanExecute always returns true.
        /// </summary>
        public DelegateCommand(Action<object> execute): this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        #endregion

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            if (_canExecute == null)
            {
                return true;
            }

            return _canExecute(parameter);
        }

        /// <summary>
        /// This event is only raised through RaiseCanExecuteChanged, so callers must call it
        /// whenever the predicate's inputs change, or bound controls keep their old enabled state.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // Execute does not check CanExecute itself.
            _execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
