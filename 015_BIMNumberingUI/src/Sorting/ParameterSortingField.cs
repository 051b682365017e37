/*
 * Holds one parameter that can be used as a sorting key, with its display name, its sort direction
 * and whether it is selected for sorting. The sort direction is a dependency property, so bound
 * controls are notified when it changes.
 */
using System.Windows;
using Autodesk.Revit.DB;

namespace BIM.Numbering.UI.Sorting
{
    public class ParameterSortingField : DependencyObject
    {
        public static readonly DependencyProperty IsSortingDescendingProperty = DependencyProperty.Register(
            "IsSortingDescending", typeof (bool), typeof (ParameterSortingField));

        public ParameterSortingField(Document revitDocument, ElementId parameterId,
            bool isSortingDescending, bool isSelectedForSorting)
        {
            this.ParameterId = parameterId;
            this.IsSortingDescending = isSortingDescending;
            this.IsSelectedForSorting = isSelectedForSorting;
            // Negative ids are built-in parameters, so the name comes from Revit's localized label
            // rather than from an element.
            if (parameterId.IntegerValue < 0) {
                this.ParameterName = LabelUtils.GetLabelFor((BuiltInParameter)parameterId.IntegerValue);
                return;
            }

            Element element = revitDocument.GetElement(parameterId);
            // Any other id is looked up as an element, and a missing element gives an empty name.
            this.ParameterName = element != null ? element.Name : string.Empty;
        }

        public bool IsSelectedForSorting { get; set; }

        public bool IsSortingDescending
        {
            get { return (bool) base.GetValue(ParameterSortingField.IsSortingDescendingProperty); }
            set { base.SetValue(ParameterSortingField.IsSortingDescendingProperty, value); }
        }

        public string ParameterName { get; private set; }

        public ElementId ParameterId { get; private set; }

        public override string ToString()
        {
            // List controls without a template show this name.
            return this.ParameterName;
        }
    }
}
