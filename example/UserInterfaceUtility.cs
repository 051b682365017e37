// 023: the WPF helper library; one short call: its range validation rule checks the text given.
using System;
using System.Globalization;
using UserInterfaceUtility.Framework.Validators;

namespace Example
{
    static partial class Program
    {
        [Verb("ui-range", "<min> <max> <text>: checks the text with the library's range validation rule")]
        static int UiRange(string[] args)
        {
            // Fewer than three arguments gives exit code 1.
            if (args.Length < 3) { Console.WriteLine("ui-range needs min, max and a text"); return 1; }
            var rule = new IntRangeValidationRule
            {
                Min = double.Parse(args[0], CultureInfo.InvariantCulture),
                Max = double.Parse(args[1], CultureInfo.InvariantCulture),
                InvalidFormatErrorMessage = "not a number",
                OutOfRangeErrorMessage = "not between " + args[0] + " and " + args[1]
            };
            // The text is validated with the current culture, whereas min and max were parsed with
            // the invariant culture.
            var result = rule.Validate(args[2], CultureInfo.CurrentCulture);
            Console.WriteLine(result.IsValid ? "valid" : "invalid: " + result.ErrorContent);
            // Exit code 2 marks an invalid text, apart from the usage failure's 1.
            return result.IsValid ? 0 : 2;
        }
    }
}
