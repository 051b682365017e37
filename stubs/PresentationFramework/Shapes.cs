// Stand-in for the WPF types that part 020's shape nodes name (framework property metadata, the
// shape contour Path, the resource dictionary the contours are looked up in), for Mono, which has no
// PresentationFramework: loading and running the node code needs them.
using System;
using System.Collections.Generic;

namespace System.Windows
{
    [Flags]
    public enum FrameworkPropertyMetadataOptions
    {
        None = 0, AffectsMeasure = 1, AffectsArrange = 2, AffectsParentMeasure = 4, AffectsParentArrange = 8,
        AffectsRender = 16, Inherits = 32, OverridesInheritanceBehavior = 64, NotDataBindable = 128,
        BindsTwoWayByDefault = 256, Journal = 1024, SubPropertiesDoNotAffectRender = 2048
    }

    public class FrameworkPropertyMetadata : PropertyMetadata
    {
        public FrameworkPropertyMetadata(object defaultValue, FrameworkPropertyMetadataOptions flags) : base(defaultValue)
        {
            BindsTwoWayByDefault = (flags & FrameworkPropertyMetadataOptions.BindsTwoWayByDefault) != 0;
        }

        public bool BindsTwoWayByDefault { get; set; }
    }

    /// <summary>Keeps the resources put into it by key.</summary>
    public class ResourceDictionary
    {
        readonly Dictionary<object, object> items = new Dictionary<object, object>();

        public object this[object key]
        {
            get { object value; return items.TryGetValue(key, out value) ? value : null; }
            set { items[key] = value; }
        }
    }
}

namespace System.Windows.Shapes
{
    public class Path
    {
    }
}
