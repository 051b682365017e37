// Stand-in for WPF's validation rule and its result, for Mono, which has no PresentationFramework:
// a rule class of the parts derives from it, and its Validate is called as a binding would.
using System.Globalization;

namespace System.Windows.Controls
{
    public abstract class ValidationRule
    {
        public abstract ValidationResult Validate(object value, CultureInfo cultureInfo);
    }

    public class ValidationResult
    {
        public ValidationResult(bool isValid, object errorContent)
        {
            IsValid = isValid;
            ErrorContent = errorContent;
        }

        public bool IsValid { get; }
        public object ErrorContent { get; }
    }
}
