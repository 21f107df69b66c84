using System;
using System.IO;
using System.Threading;

namespace CommonUtility
{
    public static class FileIO
    {
        private static int retryMaxTime = 10;
     
        /// <summary>
        /// Copies the files of sourceDirName into destDirName, overwriting same-named files.
        /// Subfolders are copied recursively only when copySubDirs is true.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();


            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                // If the folder is still not visible after creation, this retries up to
                // retryMaxTime (10) more times, one second apart. If it never appears, the loop
                // just ends and the file copy below fails.
                int i = 0;
                while(i++ < retryMaxTime && !Directory.Exists(destDirName))
                {
                    Thread.Sleep(1000);
                    Directory.CreateDirectory(destDirName);
                }
            }


            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, true);
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    // copySubDirs is passed down, so the whole tree is copied.
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }
    }
}
