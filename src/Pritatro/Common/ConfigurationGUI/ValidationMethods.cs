/*
 * WPF validation rules for configuration input fields. One accepts only strings of digits and the
 * other only dotted IPv4 addresses; each returns a ValidationResult whose error content is the
 * message for invalid input.
 */
using JPDP_Resources = Pritatro.Common.JPDP_Resources.RMDeviceMontior;
using System.Windows;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace Pritatro.Common.ConfigurationGUI
{
    public class DigitValidation : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            // Needs one or more digits, so an empty string fails; in .NET, \d also matches
            // non-ASCII Unicode digits.
            Regex regex = new Regex(@"\A\d+\Z");
            if (regex.IsMatch((string)value))
            {
                return new ValidationResult(true, null);
            }
            else
            {
                return new ValidationResult(false, JPDP_Resources.RMDeviceMontior.DigitTip);
            }
        }
    }

    public class IPValidation : ValidationRule
    {
        public override ValidationResult Validate(object value,
           System.Globalization.CultureInfo cultureInfo)
        {

            // Null or empty input is rejected here, before the regex runs.
            if (string.IsNullOrEmpty((string)value))
            {
                return new ValidationResult(false,
                    "IP address can not be empty");
            }
            Regex regex = new Regex(@"^(?:(?!0)[1-9]?[0-9]|1[0-9]{2}|2(?:[0-4][0-9]|5[0-5]))(?:\.(?:[1-9]?[0-9]|1[0-9]{2}|2(?:[0-4][0-9]|5[0-5]))){3}$");
            if (regex.IsMatch((string)value))
            {
                return new ValidationResult(true, null);
            }
            else
            {
                return new ValidationResult(false,
                  "Invalid IP address.");
            }
        }

    }

    
}
