/*
 * Adds a JournalingId attached property that turns a short ID into the element's UI Automation ID,
 * so recorded sessions can find controls again. Setting the property on a FrameworkElement
 * subscribes to its Loaded event. On load, the handler walks up the tree through
 * GetAutomationParent to the nearest ancestor that already has an automation ID. It prefixes that
 * ID to the journaling ID, replaces commas with spaces and writes the result as the element's
 * AutomationId.
 */
using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;

namespace Autodesk.Revit.WPFFramework.Journaling
{
    /// <summary>
    /// Journaling helper class to support both binary and scripted journal playbacks.
    /// </summary>
    public sealed class JournalingHelper
    {
        public static readonly DependencyProperty JournalingIdProperty =
            DependencyProperty.RegisterAttached("JournalingId", typeof(string), typeof(JournalingHelper), new FrameworkPropertyMetadata((string)string.Empty, delegate(DependencyObject o, DependencyPropertyChangedEventArgs e)
            {
                FrameworkElement sourceElement = o as FrameworkElement;
                // Only FrameworkElements raise Loaded, so any other element is left untouched.
                if (sourceElement == null)
                    return;

                // The work waits for Loaded so that the parent chain the walk depends on is in
                // place.
                sourceElement.Loaded += new RoutedEventHandler(delegate(object o2, RoutedEventArgs e2)
                {
                    string journalingId = GetJournalingId((UIElement)o2);

                    // Need to look at whether there is a perant that contains a more meaningful Automation ID.
                    DependencyObject automationParent = GetAutomationParent((UIElement)o2);
                    // The walk stops at the first ancestor with a non-empty automation ID, at a
                    // parent that is not a UIElement, or when no parent is found; only one level
                    // of prefix is ever added, e.g. parent "Dialog" and ID "OK" give "Dialog_OK".
                    while (automationParent != null)
                    {
                        UIElement parentUIPart = automationParent as UIElement;
                        if (parentUIPart != null)
                        {
                            string parentAutomationId = AutomationProperties.GetAutomationId(parentUIPart);

                            // UIParts with non-blank IDs are of interest to us
                            if (!string.IsNullOrEmpty(parentAutomationId))
                            {
                                // Update the current UIPart's automation ID to include it's parent's automation ID for journaling purposes
                                journalingId = string.Concat(parentAutomationId, "_", journalingId);
                                break;
                            }
                            else
                            {
                                automationParent = GetAutomationParent(automationParent);
                            }
                        }
                        else
                        {
                            // A parent that is not a UIElement ends the search, and the ID stays
                            // unprefixed.
                            break;
                        }
                    }

                    // Reflect returned journal data exactly for playback
                    journalingId = journalingId.Replace(',', ' ');

                    // With no matching ancestor, the ID written is just the journaling ID with
                    // commas turned into spaces, e.g. "a,b" becomes "a b".
                    AutomationProperties.SetAutomationId((UIElement)o2, journalingId);
                });
            })
        );

        /// <summary>
        /// This parent will be the Automation ID for our Journaling Recorder
        /// </summary>
        private static DependencyObject GetAutomationParent(DependencyObject element)
        {
            // Does not traverse the logical/visual tree in the following cases:
            //     1. If the incoming element is a window
            //     2. If one of the parents encountered in traversal is a window
            //     3. If the element is not a FrameworkElement
            if (element is FrameworkElement)
            {
                // Parents are tried in a fixed order: logical, templated, visual, then owning
                // ItemsControl; the first one that isn't null is returned.
                FrameworkElement fe = (FrameworkElement)element;

                // element's logical parent
                if (fe.Parent != null)
                {
                    element = fe.Parent;
                    return element;
                }

                // element's templated parent
                if (fe.TemplatedParent != null)
                {
                    element = fe.TemplatedParent;
                    return element;
                }

                // element's visual parent
                if (System.Windows.Media.VisualTreeHelper.GetParent(element) != null)
                {
                    element = System.Windows.Media.VisualTreeHelper.GetParent(element);
                    return element;
                }

                // element's content parent
                if (fe is ItemsControl)
                {
                    // This returns the ItemsControl that generated fe as an item container, or
                    // null if it is not one, which ends the walk.
                    element = ItemsControl.ItemsControlFromItemContainer(fe);
                    return element;
                }
            }

            // Null tells the Loaded handler's loop to stop.
            return null;
        }

        /// <summary>
        /// Sets the journaling ID of specific wpf widget.
        /// </summary>
        public static void SetJournalingId(UIElement element, string value)
        {
            // WPF calls the changed callback only when the value actually differs, so setting the
            // default empty string does not attach the Loaded handler.
            element.SetValue(JournalingIdProperty, value);
        }

        /// <summary>
        /// Needed to get the journaling ID in the requested format.
        /// </summary>
        public static string GetJournalingId(UIElement element)
        {
            // A value explicitly set to null is read back as an empty string.
            object retVal = element.GetValue(JournalingIdProperty);
            if (retVal != null)
                return retVal.ToString();
            return string.Empty;
        }
    }
}
