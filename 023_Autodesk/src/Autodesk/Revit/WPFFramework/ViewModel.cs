/*
 * Base types for view models. ViewModel keeps an unsaved-changes flag as a dependency property so
 * views can bind to it, lets only subclasses change it, and raises IsDirtyChanged only when the
 * flag really flips. HierarchicalViewModel adds a list of child nodes for tree views. The two
 * interfaces expose just the read side of these members.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Autodesk.Revit.WPFFramework
{
    /// <summary>
    /// A class that may be used as base class for viewmodels.
    /// It supports dirty system that indicates whether model has changed for its corresponding view.
    /// </summary>
    public abstract class ViewModel : DependencyObject, IViewModel
    {
        /// <summary>
        /// Dependency property for IsDirty, where view model should raise setter event.
        /// </summary>
        public static readonly DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(ViewModel), new PropertyMetadata(false));

        /// <summary>
        /// Property setter and getter for IsDirty flag.
        /// </summary>
        /// <returns>Whether the view model is dirty and not yet saved.</returns>
        public bool IsDirty
        {
            get
            {
                // The property is registered with false as its default, so it reads false until a
                // subclass sets it.
                return (bool)GetValue(IsDirtyProperty);
            }
            protected set
            {
                // The old value is read before SetValue so that only a real flip raises the event;
                // setting true twice raises it once.
                bool prevIsDirty = IsDirty;
                SetValue(IsDirtyProperty, value);
                // Handlers get null event arguments and must read IsDirty from the sender.
                if (prevIsDirty != value)
                    if (IsDirtyChanged != null)
                        IsDirtyChanged(this, null);
            }
        }
        
        /// <summary>
        /// Event IsDirtyChanged that listens to the IsDirty flag's toggling.
        /// </summary>
        public event EventHandler IsDirtyChanged;
    }

    /// <summary>
    /// A class for view model that requires tree hierarchical layout.
    /// </summary>
    public class HierarchicalViewModel : ViewModel, IHierarchicalViewModel
    {
        public List<IHierarchicalViewModel> Children { get; protected set; }
        
        /// <summary>
        /// Constructor of HierarchicalViewModel
        /// </summary>
        public HierarchicalViewModel()
        {
            // Children starts as an empty list, so callers can add nodes without a null check
            // unless a subclass replaces it.
            Children = new List<IHierarchicalViewModel>();
        }
    }

    /// <summary>
    /// Traditional interface for ViewModel
    /// </summary>
    public interface IViewModel
    {
        bool IsDirty { get; }
    }

    /// <summary>
    /// Interace that supports tree hierarchical layout.
    /// </summary>
    public interface IHierarchicalViewModel
    {
        /// <summary>
        /// Children are typed by the interface, so one tree can mix different node classes.
        /// </summary>
        List<IHierarchicalViewModel> Children { get; }
    };
}
