/*
 * Reads '/Name=value' command-line tokens into AppConfiguration and Globals. Process looks up one
 * option at a time in a copy of the arguments. An option that appears overwrites its setting, and
 * an absent one leaves the earlier value unchanged. GetRunningMode, GetPacType and GetHostType
 * each answer one question from a list the caller supplies, and Process also uses GetHostType.
 * Every lookup goes through FindAndRemoveArgument's case-insensitive prefix match, and enum values
 * go through GetConfigValue, which throws on text it cannot parse.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pritatro.Common.ExecutorService
{
    internal class CommandlineArgsParser
    {
        private const string JPInstallFolderName = "RM Job Processor";
        private const string ExecutorType = "/Executor=";
        private const string ExecutorTypeAbbreviated = "/E=";
        private const string PACType = "/PAC=";
        private const string PACTypeAbbreviated = "/P=";
        private const string CPSPath = "/CPSPath=";
        private const string DPMode = "/DPMode=";
        private const string DPPNMode = "/DPPNMode=";
        private const string ConsoleMode = "/console";
        private const string ServiceMode = "/svc";
        private const string TestMode = "/TestMode";
        private const string ConnectionTypes = "/ConnectionMethods=";
        private const string DpRepeatCount = "/DPRepeatCount=";
        private const string ExecutorID = "/ID=";
        private const string UserConfig = "/UserConfig=";
        private const string VRPath = "/VRPath=";
        private const string LogPath = "/LogPath=";
        private const string TestRunTimes = "/TestRunTimes=";

        /// <summary>
        /// FindAndRemoveArgument leaves the token list unchanged, so every lookup scans all tokens.
        /// </summary>
        internal static void Process(string[] arguments, AppConfiguration appConfiguration)
        {
            List<string> tokens = arguments.ToList();

            //parse running mode
            if (FindAndRemoveArgument(TestMode, tokens) != null)
            {
                appConfiguration.ServerAccessorMode = ServerAccessorMode.Test;
                // Read only in test mode, so online mode ignores a '/TestRunTimes=' token.
                string testRunTimes = FindAndRemoveArgument(TestRunTimes, tokens);
                if (testRunTimes != null)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric value such as 'x'.
                    appConfiguration.TestRunTimes = Convert.ToInt32(testRunTimes);
                }
            }
            else
            {
                appConfiguration.ServerAccessorMode = ServerAccessorMode.Online;
            }

            //parse posted to gui or not
            ServerHostType? postedtoGuiOrNot = GetHostType(tokens);
            // Null means no executor option was given and the folder check failed, so the
            // configured host type keeps its earlier value.
            if (postedtoGuiOrNot != null)
            {
                appConfiguration.ServerHostType = (ServerHostType)postedtoGuiOrNot;
            }

            //parse cruncher cps path
            string cpsPath = FindAndRemoveArgument(CPSPath, tokens);
            if (cpsPath != null)
            {
                appConfiguration.CruncherCpsPath = cpsPath;
            }
 
            //parse PN mode
            string pnModeTypeValue = FindAndRemoveArgument(DPPNMode, tokens);
            if (pnModeTypeValue != null)
                appConfiguration.PNMode = GetConfigValue<PNMode>(pnModeTypeValue);

            // Parse device connection methods from cruncher
            string connectionMethods = FindAndRemoveArgument(ConnectionTypes, tokens);
            if (connectionMethods != null)
            {
                // Unlike the repeat count below, a non-numeric value here throws instead of
                // falling back to a default.
                appConfiguration.ConnectionMethods = Convert.ToInt32(connectionMethods);
            }
           
            // Parse connection repeat count from cruncher
            string dpRepeatCount = FindAndRemoveArgument(DpRepeatCount, tokens);

            if (dpRepeatCount != null)
            {
                // '/DPRepeatCount=3' gives 3, while '/DPRepeatCount=abc' fails TryParse and gives
                // 1.
                appConfiguration.DpRepeatCount = int.TryParse(dpRepeatCount, out var temp) ? temp : 1;
            }

            // parse executorID identifier from cruncher command line
            var executorID = FindAndRemoveArgument(ExecutorID, tokens);
            if (executorID != null)
            {
                // Removes every leading and trailing quote.
                Globals.ExecutorID = executorID.TrimStart('"').TrimEnd('"');
            }

            // parse user config identifier from cruncher command line
            var UserID = FindAndRemoveArgument(UserConfig, tokens);
            if (UserID != null)
            {
                // Quotes are stripped the same way as for the ID above.
                Globals.UserConfig = UserID.TrimStart('"').TrimEnd('"');
            }

            // parse VR path identifier from cruncher command line
            var vrPath = FindAndRemoveArgument(VRPath, tokens);
            if (vrPath != null)
            {
                Globals.VRPath = vrPath.TrimStart('"').TrimEnd('"');
            }

            // parse LogFile path identifier from cruncher command line
            var logPath = FindAndRemoveArgument(LogPath, tokens);
            if (logPath != null)
            {
                Globals.LogPath = logPath.TrimStart('"').TrimEnd('"');
            }
        }

        /// <summary>
        /// '/console' is checked first, so it wins when both flags are present. With neither flag
        /// the result is Standalone, so this never returns null.
        /// </summary>
        internal static RunningMode? GetRunningMode(List<string> args)
        {
            RunningMode? result = null;

            // A bare flag yields an empty string, which is non-null and so counts as present.
            if (FindAndRemoveArgument(ConsoleMode, args) != null)
            {
                result = RunningMode.Consle;
            }
            else if (FindAndRemoveArgument(ServiceMode, args) != null)
            {
                result = RunningMode.WindowsService;
            }
            else
            {
                result = RunningMode.Standalone;
            }
            return result;
        }

        internal static global::Pritatro.CommonCPS.Server.CommonDBConstants.PACType GetPacType(List<string> args)
        {
            // The full '/PAC=' form is tried before '/P='; if neither appears, the result is Any.
            var loadPathValue = FindAndRemoveArgument(PACType, args) ?? FindAndRemoveArgument(PACTypeAbbreviated, args);
            if (loadPathValue != null)
                return GetConfigValue<global::Pritatro.CommonCPS.Server.CommonDBConstants.PACType>(loadPathValue);
            else
                return global::Pritatro.CommonCPS.Server.CommonDBConstants.PACType.Any;
        }

        internal static ServerHostType? GetHostType(List<string> args)
        {
            ServerHostType? result = null;

            var loadPathValue = FindAndRemoveArgument(ExecutorType, args);
            // An empty '/Executor=' value counts as absent, so '/E=' is tried next.
            if (string.IsNullOrEmpty(loadPathValue))
                loadPathValue = FindAndRemoveArgument(ExecutorTypeAbbreviated, args);
            if (loadPathValue != null)
                result = GetConfigValue<ServerHostType>(loadPathValue);
            else if (IsJPRunning())
                result = ServerHostType.JP;

            return result;
        }

        /// <summary>
        /// Returns the text after the prefix from the last matching token, or null if no token
        /// matches. Both sides are lowered before the prefix test, so '/e=jp' matches '/E='.
        /// </summary>
        private static string FindAndRemoveArgument(string name, List<string> args)
        {
            string result = null;

            var loweredItemName = name;
            foreach (var item in args)
            {
                if (item.ToLower().StartsWith(loweredItemName.ToLower()))
                {
                    // Returns the rest of the token as given, for example "/ID=Ab1" gives "Ab1": paths
                    // keep their case.
                    result = item.Substring(loweredItemName.Length);
                }
            }
            return result;
        }

        private static T GetConfigValue<T>(string value) where T : struct
        {
            // Enum.TryParse ignores case here, and a numeric string also parses to the enum value
            // with that number. Any other text throws, and the message includes that text.
            T result = default(T);
            if (!Enum.TryParse<T>(value, true, out result))
            {
                throw new Exception("Invalid commandline args: " + value);
            }
            return result;
        }

        private static bool IsJPRunning()
        {
            // Uses the process working directory, not the executable's folder. A directory ending
            // in '\rm job processor' returns true, but a subfolder below it returns false.
            var currentFolder = System.Environment.CurrentDirectory;
            if (currentFolder.EndsWith(JPInstallFolderName, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }
    }
}
