/*
 * Holds the fixed storage layout for this server. A Storage folder is chosen once, in the static
 * constructor, under either the proxy folder or the cruncher folder depending on the configured
 * host type. Per-job and offline subfolders sit beneath it. Storage and the per-job folders are
 * created on first use, but the offline folders are only path strings and are not created here.
 */
using System.IO;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Executor.CommonUtility;

namespace Pritatro.Common.RMServer
{
    public static class Configuration
    {
        #region members
        public static readonly int ChannleCount = 2;

        internal const string CrytoKey = "00000000-0000-0000-0000-000000000000";

        public static string Storage { get; private set; }

        private const string StorageName = "Storage";


        #endregion
        #region constructor
        /// <summary>
        /// This runs on the first access to any member of the class; if it throws, every later
        /// access fails with TypeInitializationException.
        /// </summary>
        static Configuration()
        {
            Storage = ((CommonConfigFiles.AppConfiguration.Instance.ServerHostType) == ServerHostType.Proxy) ? 
                Path.Combine(EnvironmentHelper.ProxyFolder, StorageName) :
                Path.Combine(EnvironmentHelper.CruncherFolder, StorageName);
            
            if (!Directory.Exists(Storage))
            {
                Directory.CreateDirectory(Storage);
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Returns Storage combined with the job uuid and creates that folder if needed, so
        /// repeated calls for the same job are harmless.
        /// </summary>
        public static string StorageJobFolder(string jobUuid)
        {
            string path = Path.Combine(Storage, jobUuid);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path;

        }
        public static string EncryptedOfflineJobStorageSuffix
        {
            get { return "OJ"; }
        }
        public static string EncryptedOfflineJobStorage
        {
            get {
                return Path.Combine(Storage, EncryptedOfflineJobStorageSuffix);
            }
        }

        public static string OfflineInfoStorageSuffix
        {
            get
            {
                return "OI";
            }
        }
        public static string OfflineInfoStorage
        {
            get
            {
                return Path.Combine(Storage, OfflineInfoStorageSuffix);
            }
        }

        public static int AmountOfChannels
        {
            get { return ChannleCount; }
        }


        #endregion
    }
}
