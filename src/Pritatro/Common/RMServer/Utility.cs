/*
 * Lowers the two-digit major number in R-prefixed version strings by one.
 */
namespace Pritatro.Common.RMServer
{
    using System;
    using System.Text.RegularExpressions;
    /// <summary>
    /// Utility class
    /// </summary>
    public class Utility
    {
        public static string HandleLPCompatibleVersion(string softwareVersion)
        {
            string returnValue = softwareVersion;

            // Strings not starting with R or r are returned unchanged.
            if(softwareVersion.StartsWith("R", StringComparison.OrdinalIgnoreCase))
            {
                Regex regex = new Regex("(\\d+\\.\\d+\\.\\d+)");
                Match match = regex.Match(softwareVersion);
                if(!match.Success)
                {
                    // An R-prefixed string without a three-part dotted number gives an empty
                    // result.
                    return string.Empty;
                }

                Version version = new Version(match.Value);
                int major = version.Major;
                // Example: "R12.3.4" gives major 12, so "R12" becomes "R11"; D2 pads to two
                // digits, so "R05" becomes "R04".
                returnValue = softwareVersion.Replace(string.Format(System.Globalization.CultureInfo.InvariantCulture, "R{0:D2}", major), string.Format(System.Globalization.CultureInfo.InvariantCulture, "R{0:D2}", (major - 1)));
            }
            return returnValue.ToString();
        }
    }
}
