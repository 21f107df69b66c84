/*
 * Fetches server files on a pool thread and returns an IAsyncResult at once. Apply turns the
 * requested ids and cache codes into a Group of Items. Process then takes the items in order:
 * DownloadItems fetches each file into the cache, PackageCrypto decrypts it with the item id as
 * key, and the plain bytes are collected. The group is registered with ItemsInUse for the whole
 * run and released afterwards. The result completes only after AsyncState holds the contents or
 * the error. A timer, when configured, sweeps the storage folder separately.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// The local store of files downloaded from the server. A request downloads its files into the
    /// encrypted cache (Downloader), then hands back their decrypted contents in request order; a
    /// request for a job also writes them to Storage/&lt;job&gt;/&lt;id&gt;. Cached files are
    /// cleared by the cache thresholds every CacheClearInterval.
    /// </summary>
    public class PackagesDepository
    {
        private readonly DownloadItems _downloadItems;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;
        private readonly TaskManager _taskManager = new TaskManager();
        /// <summary>
        /// Held in a field so the running timer stays referenced for the depository's lifetime; it
        /// stays null when clearing is not configured.
        /// </summary>
        private readonly Timer _clearTimer;

        public PackagesDepository(DownloadItems downloadItems, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _downloadItems = downloadItems;
            _appConfiguration = appConfiguration;
            _logger = logger;
            // A zero or negative interval, or missing thresholds, turns cache clearing off;
            // otherwise the first sweep runs one interval after construction and then repeats at
            // that interval.
            if (appConfiguration.CacheClearInterval > TimeSpan.Zero && appConfiguration.CacheThresholds != null)
            {
                _clearTimer = new Timer(_ => ClearCache(), null, appConfiguration.CacheClearInterval, appConfiguration.CacheClearInterval);
            }
        }

        /// <summary>
        /// Signals its handle when done; AsyncState is then the list of file contents in request
        /// order, or the CommonException that stopped the download.
        /// </summary>
        public IAsyncResult Apply(KeyValuePair<string, DownlaodItemParam>[] items)
        {
            return Apply(null, items);
        }

        public IAsyncResult Apply(string jobUuid, KeyValuePair<string, DownlaodItemParam>[] items)
        {
            // Without a job uuid the group gets a fresh Guid as its id and no Storage, so Process
            // writes no copies; with a job uuid, the uuid is the id and each file is also written
            // to the job folder.
            var group = new Group
            {
                Id = jobUuid ?? Guid.NewGuid().ToString(),
                Storage = jobUuid == null ? null : Configuration.StorageJobFolder(jobUuid),
                Status = Status.Created
            };
            foreach (var item in items)
            {
                group.Items.Add(new Item
                {
                    Id = item.Key,
                    GroupId = group.Id,
                    Size = item.Value.Size,
                    CacheCode = item.Value.CacheCode,
                    NeedPersistent = item.Value.NeedPersistent
                });
            }

            var result = new AsyncResult();
            // Queues Process and returns without waiting; callers wait on the result's handle.
            _taskManager.Run(new TaskParameter { TaskManager = _taskManager }, parameter => Process(group, result));
            return result;
        }

        /// <summary>
        /// Removes the files written for a job.
        /// </summary>
        public void ClearTemporary(string jobUuid)
        {
            // The Exists check makes a missing folder a no-op; an existing folder is deleted
            // recursively, with its files.
            var folder = Path.Combine(Configuration.Storage, jobUuid);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        private void Process(Group group, AsyncResult result)
        {
            ItemsInUse.Instance.Apply(group);
            group.Status = Status.Running;
            try
            {
                var contents = new List<byte[]>();
                foreach (var item in group.Items)
                {
                    item.Status = Status.Running;
                    // The first item that fails ends the whole group: later items are not tried,
                    // and the contents collected so far are dropped.
                    if (!_downloadItems.Download(item.Id, item.CacheCode))
                    {
                        throw new CommonException(CommonErrorCode.CruncherDownLoadError, "Failed to download file " + item.Id);
                    }

                    byte[] content;
                    // Item.Id is part of the cache file path and is also the decryption key, so it
                    // must match the id the file was encrypted under.
                    using (var file = File.OpenRead(Downloader.GetCacheFilePath(item.Id, item.CacheCode)))
                    using (var plain = PackageCrypto.Instance.CreateDecryptStream(item.Id, file))
                    using (var buffer = new MemoryStream())
                    {
                        plain.CopyTo(buffer);
                        content = buffer.ToArray();
                    }

                    if (group.Storage != null)
                    {
                        File.WriteAllBytes(Path.Combine(group.Storage, item.Id), content);
                    }
                    contents.Add(content);
                    item.Status = Status.Complete;
                }
                group.Status = Status.Complete;
                result.AsyncState = contents;
            }
            catch (Exception e)
            {
                _logger.Loging(e);
                group.Status = Status.Faulted;
                // Failures other than CommonException are wrapped with CruncherDownLoadError and
                // kept as the inner exception, so on failure AsyncState always holds a
                // CommonException.
                result.AsyncState = e as CommonException ?? new CommonException(CommonErrorCode.CruncherDownLoadError, e.Message, e);
            }
            finally
            {
                ItemsInUse.Instance.Release(group);
                // Because this runs last, a waiter woken by the handle finds AsyncState already
                // set. The group is released even when the run fails.
                result.Complete();
            }
        }

        private void ClearCache()
        {
            try
            {
                var strategy = new CacheStrategy(Configuration.Storage);
                foreach (var file in new DirectoryInfo(Configuration.Storage).GetFiles())
                {
                    strategy.TryClearFile(file, _appConfiguration);
                }
            }
            catch (Exception e)
            {
                _logger.Loging(e);
            }
        }
    }

    /// <summary>
    /// Runs the depository's downloads on pool threads.
    /// </summary>
    class TaskManager
    {
        public void Run(TaskParameter parameter, Action<TaskParameter> work)
        {
            ThreadPool.QueueUserWorkItem(state => work((TaskParameter)state), parameter);
        }
    }
}
