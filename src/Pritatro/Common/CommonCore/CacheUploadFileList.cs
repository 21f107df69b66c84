/*
 * Keeps a process-wide set of file paths waiting for upload, plus a list of paths to leave out,
 * with both lists guarded by one shared lock. Paths enter one at a time through the add methods,
 * or in bulk when a folder is rescanned for .pcp and .ccp files. GetCacheFileList drains the set:
 * it returns every path not on the ignore list and discards the rest. Between drains, callers can
 * test membership or check whether anything is pending. Nothing here removes entries from the
 * ignore list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pritatro.Common.CommonEntity;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.CommonCore
{
    public sealed class CacheUploadFileList
    {
        /// <summary>
        /// Holds pending paths with no duplicates, because every add method checks Contains first;
        /// lookups are linear and ordinal, so "C:\a.pcp" and "c:\a.pcp" count as two entries.
        /// </summary>
        private static readonly List<string> list = null;
        /// <summary>
        /// Paths listed here are left out of GetCacheFileList results, and they stay listed across
        /// drains.
        /// </summary>
        private static readonly List<string> ignoreList = null;

        /// <summary>
        /// Static field initializers run before this body, so syncLock exists here even though it
        /// is declared further down.
        /// </summary>
        static CacheUploadFileList()
        {
            if (list == null)
            {
                lock (syncLock)
                {
                    if (list == null)
                    {
                        list = new List<string>();
                    }

                    if (ignoreList == null)
                    {
                        ignoreList = new List<string>();
                    }
                }
            }
        }

        // provide a way to do thread locking if needed
        private static readonly Object syncLock = new Object();

        /// <summary>
        /// The work item is removed outside the lock and only when the path is non-empty, so an
        /// empty path leaves both the cache and the work list untouched.
        /// </summary>
        public static void AddNewUploadCacheFileAndRemoveFromWorkList(string filePath, 
                                                      IWorkObject wi, IServiceFactory serviceFactory)
        {
            if (String.IsNullOrEmpty(filePath) == false)
            {
                lock (syncLock)
                {
                    if (list.Contains(filePath) == false)
                    {
                        list.Add(filePath);
                    }
                }
                //when there is an uploaded items, we need to remove this work item from the work list
                serviceFactory.GetWorkItemManager().RemoveWorkItem(wi);
            }
        }

        // support for server file upload from client
        public static void AddNewUploadCacheFileNotRemoveWorkList(string filePath)
        {
            if (String.IsNullOrEmpty(filePath) == false)
            {
                lock (syncLock)
                {
                    if (list.Contains(filePath) == false)
                    {
                        list.Add(filePath);
                    }
                }
            }
        }

        public static void RemoveUploadCacheFile(string filePath)
        {
            if (String.IsNullOrEmpty(filePath) == false)
            {
                lock (syncLock)
                {
                    if (list.Contains(filePath))
                    {
                        list.Remove(filePath);
                    }
                }
            }
        }

        public static bool IsFileInCach(string filePath)
        {
            bool ret = false;
            if (String.IsNullOrEmpty(filePath) == false)
            {
                lock (syncLock)
                {
                    if (list.Contains(filePath))
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }

        public static bool HaveUploadCacheFile()
        {
            lock (syncLock)
            {
                if (list.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Drains the set. For example, with list {a, b} and ignore {b}, this returns [a], leaves
        /// list empty, and b stays in ignoreList.
        /// </summary>
        public static List<string> GetCacheFileList()
        {
            List<string>rettmp = new List<string>();
            lock (syncLock)
            {
                foreach (string item in list)
                {
                    if (ignoreList.Contains(item) == false)
                    {
                        rettmp.Add(item);
                    } 
                }
                // Ignored paths are dropped here as well, so they are not returned later unless
                // added again.
                list.Clear();
            }

            return rettmp;
        }

        /// <summary>
        /// Replaces the set with the files directly inside path, not its subfolders; the early
        /// return leaves the set empty.
        /// </summary>
        public static void BuildCacheFileListFromFolder(string path)
        {
            list.Clear();

            string[] fileNames = Directory.GetFiles(path);
            if (fileNames == null || fileNames.Length == 0)
            {
                return;
            }

            lock (syncLock)
            {
                foreach (string s in fileNames)
                {
                    // The extension check is case-sensitive, so a file ending in ".PCP" is
                    // skipped.
                    FileInfo fi = new FileInfo(s);

                    // right now we only allow pcp files (device programmer) and ccp files (job processor)
                    if ((fi.Extension == ".pcp" || fi.Extension == ".ccp") && File.Exists(s))
                    {
                        list.Add(s);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the add methods, this also rejects whitespace-only paths and files that do not
        /// exist.
        /// </summary>
        public static void InsertToIgnoreList(string filePath)
        {
            if (String.IsNullOrWhiteSpace(filePath) == false &&
                File.Exists(filePath) == true)
            {
                lock (syncLock)
                {
                    if (ignoreList.Contains(filePath) == false)
                    {
                        ignoreList.Add(filePath);
                    }
                }
            }
        }
    }
}
