/*
 * A WPF validation rule that accepts text parsing as a double between Min and Max inclusive. It
 * returns InvalidFormatErrorMessage or OutOfRangeErrorMessage on failure.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace UserInterfaceUtility.Framework.Validators
{
    public class IntRangeValidationRule : ValidationRule
    {
        #region Public

        public double Min { get; set; }
        public double Max { get; set; }
        public string InvalidFormatErrorMessage { get; set; }
        public string OutOfRangeErrorMessage { get; set; }

        #endregion

        #region Protected

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double intValue = 0.0;

            try
            {
                // A null or non-string value throws here and is reported as a format error; empty
                // text skips parsing and is checked as 0.0, so it passes only when the range
                // includes zero.
                if (((string)value).Length > 0)
                    intValue = double.Parse((String)value);
            }
            catch (Exception)
            {
                return new ValidationResult(false, InvalidFormatErrorMessage);
            }

            // Both bounds are inclusive and fractional values are accepted: with Min 1 and Max 10,
            // "10" and "2.5" pass while "0" and "10.1" fail.
            if ((intValue < this.Min) || (intValue > this.Max))
            {
                return new ValidationResult(false, OutOfRangeErrorMessage);
            }
            else
            {
                return new ValidationResult(true, null);
            }
        }

        #endregion
    }
}
