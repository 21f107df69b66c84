using System;
using System.Reflection;
using Pritatro.CommonCPS.ResourceRepository;
using Pritatro.Common.CommonLog;

namespace Pritatro.Common.ConfigurationGUI
{
    public class VersionUtility
    {
        public static string GetCurrentVersion(ICommonLog logger)
        {
            try
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and an empty string is returned instead.
                logger.Loging(ex);
            }
            return string.Empty;
        }

        public static string GetCurrentTitle(string originalTitle, ICommonLog logger)
        {
            var version = GetCurrentVersion(logger);
            if (!string.IsNullOrEmpty(version))
            {
                return (originalTitle ?? string.Empty) + "(" + version + ")";
            }
            return originalTitle ?? string.Empty;
        }

        public static string GetCurrentCopyright()
        {
            // The current year is inserted into the resource format string at runtime.
            return string.Format(Resources.Copyright_XXXX, DateTime.Now.Year.ToString());
        }
    }
}
