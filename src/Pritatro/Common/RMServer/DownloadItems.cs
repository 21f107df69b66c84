/*
 * Makes concurrent download requests for the same file id share one download. The first caller for
 * an id registers a result entry, runs Downloader.Process, and then removes the entry, which
 * signals and disposes its event. Callers arriving while the entry exists block on that event and
 * read the same Success flag. All dictionary access goes through one lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;

namespace Pritatro.Common.RMServer
{
    public class DownloadItems
    {
        #region members
        /// <summary>
        /// Keyed by file id only, so a second caller with the same id but a different cache code
        /// waits on the first download instead of starting its own.
        /// </summary>
        private readonly Dictionary<string, DownloadItemResult> itemsDownloading = new Dictionary<string, DownloadItemResult>();
        private readonly object sync = new object();

        private readonly ChannelManagement _channelManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;
        #endregion
        #region constructor
        public DownloadItems(ChannelManagement channelManager, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _channelManager = channelManager;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }
        #endregion
        #region methods
        /// <summary>
        /// The check and the insert happen under one lock, so exactly one caller per id gets isNew
        /// true until Remove runs.
        /// </summary>
        private DownloadItemResult Add(string id, out bool isNew)
        {
            lock (sync)
            {
                if (!itemsDownloading.ContainsKey(id))
                {
                    var itemResult = new DownloadItemResult();

                    itemsDownloading.Add(id, itemResult);

                    isNew = true;

                    return itemResult;
                }
                isNew = false;

                return itemsDownloading[id];
            }
        }

        private void Remove(string id)
        {
            lock (sync)
            {
                if (itemsDownloading.ContainsKey(id))
                {
                    try
                    {
                        var stored = itemsDownloading[id];

                        // Removal, Set and Dispose all run under the lock that Add takes, so a new
                        // caller either finds this entry before it is signalled or starts a fresh
                        // download afterwards.
                        itemsDownloading.Remove(id);
                        stored.WaitHandle.Set();
                        stored.WaitHandle.Dispose();
                    }
                    catch (Exception e)
                    {
                        _logger.Loging(e);
                    }
                }
            }
        }

        public bool Download(string id, string cacheCode)
        {
            var isNew = false;
            
            var result = Add(id, out isNew);
            
            if (isNew)
            {
                try
                {
                    result.Size = Downloader.Process(_channelManager, id, cacheCode, _appConfiguration.ServerInteractRetry, _logger);
                    // Success means the file is now in the cache: downloaded now or before. With no
                    // channel available it is not.
                    result.Success = System.IO.File.Exists(Downloader.GetCacheFilePath(id, cacheCode));
                }
                finally
                {
                    // Runs even when Process throws, so waiters are released with Success still
                    // false and the exception reaches only this caller.
                    Remove(id);
                }
            }
            else
            {
                try
                {
                    // The first caller may already have disposed the event before this wait
                    // starts; by then Success is final, because it is set before Remove.
                    result.WaitHandle.WaitOne();
                }
                catch (ObjectDisposedException)
                {
                    //ignore,it happens by design
                }
                catch (Exception e)
                {
                    _logger.Loging(e);
                }
            }
            return result.Success;
        }

        #endregion
    }

    class DownloadItemResult
    {
        public DownloadItemResult()
        {
            WaitHandle = new ManualResetEvent(false);
            Success = false;
        }

        public ManualResetEvent WaitHandle { get; private set; }
        public bool Success { get; set; }
        public int Size { get; set; }
    }
}
