/*
 * Reads major and minor numbers from fixed character positions of a version string and compares
 * them; for "V01.05", Major gives 1 and Minor gives 5.
 */
using Pritatro.Common.CustomException;
using System;

namespace CommonUtility
{
	public class VersionUtility
	{
		public static int Major(string Version)
		{
			// Strings too short for these positions, or with non-digits there, throw.
			return Convert.ToInt16(Version.Substring(1, 2));
		}
		public static int Minor(string Version)
		{
			return Convert.ToInt16(Version.Substring(4, 2));
		}
		public static bool NoSignificantChange(string sourceVer, string targetVer)
		{
			return Major(sourceVer) == Major(targetVer) &&
				Minor(sourceVer) == Minor(targetVer);  
		}
		public static bool CpNoLessThanFW_Major(string CodeplugVersion, string FirmwareVersion)
		{
			return Major(CodeplugVersion) >= Major(FirmwareVersion);
		}
	}
}
