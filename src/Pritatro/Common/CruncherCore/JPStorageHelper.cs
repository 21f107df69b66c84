/*
 * Supplies the fixed data folder, the common application data folder plus the RM Job Processor
 * subpath, and creates it on demand. The path is built once per process in a static field.
 */
using System;
using System.IO;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.CruncherCore
{
    public class JPStorageHelper : IStorageHelper
    {
        private static readonly string cruncherFolder =
            string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                @"\Pritatro\CommonCPS\RM Job Processor");

        #region IStorageHelper

        public string DataFolder
        {
            get { return cruncherFolder; }
        }

        public void InitDataFolder()
        {
            if (!Directory.Exists(cruncherFolder))
            {
                Directory.CreateDirectory(cruncherFolder);
            }
        }

        #endregion
    }
}
