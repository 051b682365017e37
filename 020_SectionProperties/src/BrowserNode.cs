/*
 * Builds and filters the list of cross-section shapes a family can take. BrowserNodeGenerator
 * reads every StructuralSectionShape value, pairs it with a Path of the same key from a XAML
 * resource dictionary, and flags the family's current shape as active and selected. Each
 * BrowserNode carries the shape, its localized trimmed name and its contour, with Active and
 * Selected as two-way-bindable dependency properties. filterImpl keeps a sorted, observable subset
 * in step with the full list and the shared BrowserNodeFilterManager, and reports whether the
 * subset changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using Autodesk.Revit.DB.Structure.StructuralSections;
using System.Windows;
using System.Windows.Shapes;

namespace SectionProperties
{
    /// <summary>
    /// Browser node generator takes available structural section types and generates the mapping between
    /// a structural type and the corresponding shape (Path object)
    /// </summary>
    public class BrowserNodeGenerator
    {
        /// <summary>
        /// Stays null until Generate succeeds once; an early return leaves any previous collection
        /// in place.
        /// </summary>
        private ObservableCollection<BrowserNode> m_all = null;

        protected ObservableCollection<BrowserNode> All
        {
            get
            {
                return m_all;
            }
        }
        /// <summary>
        /// Generate browser nodes structural section types and shape mapping
        /// </summary>
        /// <param name="doc">Document object passed in to this api call</param>
        /// <param name="resources">Xaml resources containing shape xamls</param>
        /// <returns></returns>
        public ObservableCollection<BrowserNode> Generate(Autodesk.Revit.DB.Document doc, Autodesk.Revit.DB.ElementId familyId, ResourceDictionary resources)
        {
            // Returns null, not an empty list, when the document is missing or familyId does not
            // resolve to a Family, so callers must check.
            if (null == doc)
                return null;

            Autodesk.Revit.DB.Family family = doc.GetElement(familyId) as Autodesk.Revit.DB.Family;
            if (null == family)
                return null;

            m_all = new SortableObservableCollection<BrowserNode>();

            StructuralSectionShape[] shapeTypes = (StructuralSectionShape[])Enum.GetValues(typeof(StructuralSectionShape));

            foreach (StructuralSectionShape type in shapeTypes)
            {
                // The value -1 and Tapered are never offered as nodes.
                if ((StructuralSectionShape)(-1) == type || (StructuralSectionShape.Tapered == type))
                    continue;

                string shapeName = type.ToString();
                // The resource key is the enum member name; a missing key gives a null contour,
                // and a resource that is not a Path throws InvalidCastException.
                Path contour = (Path)resources[shapeName];
                BrowserNode node = new BrowserNode(type, contour);
                // Only the shape the family already uses starts out both active and selected, so
                // the list opens with the current choice marked.
                if (type == family.StructuralSectionShape)
                {
                    node.Active = true;
                    node.Selected = true;
                }
                m_all.Add(node);
            }
        return m_all;
        }
    }
    /// <summary>
    /// BrowserNode contains structural section types and shape mapping
    /// </summary>
    public class BrowserNode : DependencyObject
    {
        private string _name;
        private static List<BrowserNode> m_removeHelper = null;
        private static SimpleRevitNameComparer m_comp = null;

        /// <summary>
        /// Both properties bind two-way by default, so a bound list selection writes straight back
        /// to the node; Active affects render, Selected affects measure.
        /// </summary>
        public static readonly DependencyProperty ActiveProperty =
            DependencyProperty.Register("Active", typeof(bool), typeof(BrowserNode), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty SelectedProperty =
            DependencyProperty.Register("Selected", typeof(bool), typeof(BrowserNode), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public BrowserNode(StructuralSectionShape type, Path contour)
        {
            Type = type;
            // Name comes from Revit's localized label for the shape, not from the enum name used
            // for the resource key.
            Name = Autodesk.Revit.DB.LabelUtils.GetStructuralSectionShapeName(type);
            Contour = contour;
        }
        /// <summary>
        /// Make a copy
        /// </summary>
        /// <param name="other"></param>
        public BrowserNode(BrowserNode other)
        {
            // Copies every public property with a setter by reading it from other and writing it
            // to this through reflection, so Name is trimmed again and Active and Selected take
            // their dependency-property values; Contour ends up as the same Path object, not a new
            // one.
            PropertyInfo[] properties = other.GetType().GetProperties();
            foreach (PropertyInfo propertyInfo in properties)
            {
                Type type = propertyInfo.PropertyType;
                if (propertyInfo.CanWrite && null != propertyInfo.GetSetMethod())
                {
                    object value = other.GetType().InvokeMember(propertyInfo.Name,
                        BindingFlags.GetProperty, null, other, null);
                    other.GetType().InvokeMember(propertyInfo.Name,
                        BindingFlags.SetProperty, null, this, new object[] { value });
                }
            }
        }
        /// <summary>
        /// Retrieves structural section type
        /// </summary>
        public StructuralSectionShape Type
        {
            get;
            set;
        }
        /// <summary>
        /// Retrieve structural section localized name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                // The value must not be null, since it is trimmed right after being stored;
                // leading and trailing spaces from the label are dropped.
                _name = _name.Trim();
            }
        }
        /// <summary>
        /// Retrieves structural section localized name
        /// </summary>
        public string DisplayName
        {
            get { return Name; }
        }
        /// <summary>
        /// Retrieves structural section shape represented by xaml control
        /// </summary>
        public Path Contour
        {
            get;
            set;
        }
        /// <summary>
        /// Returns whether browser node is in edit mode
        /// </summary>
        public bool IsInEditMode
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Returns whether browser node is active
        /// </summary>
        public bool Active
        {
            get
            {
                return (bool)GetValue(ActiveProperty);
            }
            set
            {
                SetValue(ActiveProperty, value);
            }
        }
        /// <summary>
        /// Returns whether browser node is selected
        /// </summary>
        public bool Selected
        {
            get
            {
                return (bool)GetValue(SelectedProperty);
            }
            set
            {
                SetValue(SelectedProperty, value);
            }
        }

        /// <summary>
        /// Document hash code
        /// </summary>
        public int DocHashCode
        {
            get;
            private set;
        }

        /// <summary>
        /// Helper list for collection removal ops. Note that it is important to use Clear() rather than making new ones
        /// in case the filterImpl is called recursively so that the old one could be referenced immediately.
        /// </summary>
        private static List<BrowserNode> RemoveHelper
        {
            // Created on first use and then reused; filterImpl empties it after each removal pass,
            // so later calls start from an empty list.
            get
            {
                if (null == m_removeHelper)
                {
                    m_removeHelper = new List<BrowserNode>();
                }
                return m_removeHelper;
            }
        }

        /// <summary>
        /// Comparer instance, reusable to avoid new creations
        /// </summary>
        public static SimpleRevitNameComparer Comp
        {
            get
            {
                if (null == m_comp)
                {
                    m_comp = new SimpleRevitNameComparer();
                }
                return m_comp;
            }
        }
        /// <summary>
        /// Filters imparitem from the collection. Returns true if an actual filtration is done.
        /// 
        /// This one assumes: when the BrowserNodeFilterManager says so the filters are inited internal to the manager.
        /// And the filter manager generates uniform formed, disjoint feedback.
        /// 
        /// (The filter results are or-ed by the filter manager)
        /// </summary>
        public static bool filterImpl(Collection<BrowserNode> from, SortableObservableCollection<BrowserNode> filteredNodes)
        {
            // Ends up true if any node was removed from, added to or moved within filteredNodes.
            bool ret = false;
            if (null == BrowserNodeFilterManager.Current)
            {
                // Without a manager the subset is emptied, and only a non-empty subset counts as a
                // change.
                if (filteredNodes.Count > 0)
                {
                    filteredNodes.Clear();
                    ret = true;
                }
            }
            else
            {
                // Nodes gone from the source are gathered first and removed afterwards, because
                // removing from filteredNodes while enumerating it would throw. Membership is by
                // instance, so the nodes must be the same objects as in from.
                foreach (BrowserNode node in filteredNodes)
                {
                    if (!from.Contains(node))
                    {
                        RemoveHelper.Add(node);
                    }
                }
                if (RemoveHelper.Count > 0)
                {
                    ret = true;
                    foreach (BrowserNode node in RemoveHelper)
                    {
                        filteredNodes.Remove(node);
                    }
                    RemoveHelper.Clear();
                }
                // Sorting before the add pass puts the nodes already present in name order, using
                // Revit's name comparison.
                if (filteredNodes.Sort(x => x.Name, Comp))
                {
                    ret = true;
                }

                // Each source node is tested against the manager's filters: passing nodes missing
                // from the subset are appended, and failing ones are removed if present.
                foreach (BrowserNode node in from)
                {
                    BrowserNode passed = node;
                    if (null != passed)
                    {
                        if (BrowserNodeFilterManager.Current.PassFilters(node))
                        {
                            if (!filteredNodes.Contains(passed))
                            {
                                filteredNodes.Add(passed);
                                ret = true;
                            }
                        }
                        else
                        {
                            if (filteredNodes.Remove(passed))
                            {
                                ret = true;
                            }
                        }
                    }
                }
                // Appended nodes sit at the end, so a second sort puts them in place; for example,
                // subset [A, C] plus a newly passing B becomes [A, C, B] and then [A, B, C].
                if (filteredNodes.Sort(x => x.Name, Comp))
                {
                    ret = true;
                }
            }
            return ret;
        }
    }
}
