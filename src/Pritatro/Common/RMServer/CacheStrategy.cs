/*
 * Decides whether one cached file should be deleted, using free disk space and the time since the
 * file was last accessed, checked against the size-banded thresholds in the app configuration.
 * Free space and the current time are captured once per instance, so one instance judges a whole
 * sweep against the same snapshot. Files referenced by a running group, or held open elsewhere,
 * are skipped.
 */
using System;
using System.IO;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;

namespace Pritatro.Common.RMServer
{
    class CacheStrategy
    {
        private long availableFreeSpace;
        private DateTime currentTime;
        public CacheStrategy(string storage)
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(storage));
            availableFreeSpace = drive.AvailableFreeSpace;
            currentTime = DateTime.Now;
        }

        public void TryClearFile(FileInfo fileInfo, AppConfiguration appConfiguration)
        {
            if (IsFileInUse(fileInfo))
            {
                return;
            }

            var needDel = false;

            long lastThresholdSize = 0;

            // Thresholds are read as ascending size bands. A file belongs to the first band whose
            // Size it does not exceed while being above the previous Size. With bands of 10 and
            // 100, a 50-unit file skips the first band and is judged by the second. A file larger
            // than the last band, or of zero length, matches no band and is kept.
            foreach(var cacheThreshold in appConfiguration.CacheThresholds)
            {
                if (fileInfo.Length > lastThresholdSize && fileInfo.Length <= cacheThreshold.Size)
                {
                    // Within its band, the file is deleted when free space is at or below that
                    // band's DiskCapacity, or when it has gone unaccessed for longer than that
                    // band's Time.
                    if (availableFreeSpace <= cacheThreshold.DiskCapacity || (currentTime - fileInfo.LastAccessTime) > cacheThreshold.Time)
                    {
                        needDel = true;
                    }
                    break;
                }

                lastThresholdSize = cacheThreshold.Size;
            }

            if (needDel)
            {
                File.Delete(fileInfo.FullName);
            }
        }

        /// <summary>
        /// A file counts as in use if a running group references it or if it cannot be opened
        /// exclusively for read and write. Groups name the file id; the cache file is named
        /// "&lt;id&gt;" or "&lt;id&gt;_&lt;cacheCode&gt;".
        /// </summary>
        private static bool IsFileInUse(FileInfo file)
        {
            // The part of the name before the first underscore is the file id, so both cache-name
            // forms map to the same item.
            if (ItemsInUse.Instance.Exist(file.Name.Split('_')[0]))
            {
                return true;
            }

            try
            {
                // Opening with FileShare.None fails with IOException while any other handle is
                // open; other exception types are not caught here.
                file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            }
            catch(IOException)
            {
                return true;
            }
            return false;
        }
    }
}
