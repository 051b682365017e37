/*
 * Checks IntRangeValidationRule with bounds 1 to 10: numeric text within the bounds is valid,
 * including the bound "10" and the fraction "2.5", while "10.1" gives the range message.
 */
using System.Globalization;
using UserInterfaceUtility.Framework.Validators;
using Xunit;

namespace Tests
{
    public class UserInterfaceUtilityTests
    {
        [Fact]
        public void RangeRuleTakesNumbersWithinBothBoundsAndEmptyTextAsZero()
        {
            var rule = new IntRangeValidationRule { Min = 1, Max = 10, InvalidFormatErrorMessage = "format", OutOfRangeErrorMessage = "range" };
            Assert.True(rule.Validate("10", CultureInfo.InvariantCulture).IsValid);
            Assert.True(rule.Validate("2.5", CultureInfo.InvariantCulture).IsValid);
            Assert.Equal("range", rule.Validate("10.1", CultureInfo.InvariantCulture).ErrorContent);
            // Empty text counts as zero, which is below Min, so it gives the range message rather
            // than the format message.
            Assert.Equal("range", rule.Validate("", CultureInfo.InvariantCulture).ErrorContent);
            Assert.Equal("format", rule.Validate("x", CultureInfo.InvariantCulture).ErrorContent);
            // Null and non-numeric text both give the format message.
            Assert.Equal("format", rule.Validate(null, CultureInfo.InvariantCulture).ErrorContent);
        }
    }
}
