/*
 * Fetches a file from the cruncher server into the local cache. Process first checks whether the
 * cache file already exists and, if it does, only refreshes the file's last-access time. Otherwise
 * it opens a channel, retries failed attempts up to the configured count, and closes the last
 * channel it opened in a finally block. Download streams the content in chunks through an
 * encrypting stream into a temporary file, then moves it to the name built by GetCacheFilePath.
 */
using System;
using System.IO;
using System.Globalization;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.CommonCPS.Server.JobServerContract;

namespace Pritatro.Common.RMServer
{
    public class Downloader
    {
        public const int DOWNLOAD_FAILED = -1;
        public static int Process(ChannelManagement channelManager, string id, string cacheCode, int serverInteractRetry, ICommonLog logger)
        {
           
            Tracer.Write(Tracer.GetMethodName(), Tracer.GetLineNumber(), Tracer.Type.INFORMATION, "[DOWNLOAD] ");
            RMClient proxy = null;

            try
            {
                var cacheFile = GetCacheFilePath(id, cacheCode);
                if (File.Exists(cacheFile))
                {
                    try
                    {
                        var file = new FileInfo(cacheFile);

                        // Refreshing the access time keeps CacheStrategy, which compares it with
                        // the current time, from judging the file stale.
                        file.LastAccessTime = DateTime.Now;
                    }
                    catch (Exception)
                    {
                    }

                    // An existing cache file also yields DOWNLOAD_FAILED here; DownloadItems
                    // judges success by whether the file exists, not by this value.
                    return DOWNLOAD_FAILED;
                }

                logger.Loging(string.Format(CultureInfo.InvariantCulture, "[Downloader] Downloading file [{0}]", id), LogLevel.Debug);

                var interactRetryCount = 0;

                // Failures are retried until serverInteractRetry retries are used up. With a value
                // of 2 there are three attempts, and the third failure is rethrown to the outer
                // catch, which logs it and rethrows.
                while (true)
                {
                    try
                    {
                        proxy = channelManager.OpenChannel(ChannelType.CruncherServer, string.Empty, string.Empty, string.Empty, 0, true, string.Empty);
                        // A missing channel is not treated as an error and is not retried.
                        if (proxy == null)
                        {
                            logger.Loging("[Downloader] No available channel", LogLevel.Debug);
                            return DOWNLOAD_FAILED;
                        }
                        return Download(proxy.Methods, id, cacheCode);
                    }
                    catch
                    {
                        logger.Loging(string.Format(CultureInfo.InvariantCulture, "[Downloader] Download file [{0}] failure, retry [{1}]", id, interactRetryCount), LogLevel.Debug);
                        if (interactRetryCount < serverInteractRetry)
                        {
                            interactRetryCount++;
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Loging(e.Message, LogLevel.Error);                
                throw;
            }
            finally
            {
                try
                {
                    if (proxy != null)
                    {
                        channelManager.CloseChannel(proxy);
                    }
                }
                catch (Exception ex)
                {
                    logger.Loging(ex);
                }
            }
        }

        private static int Download(IJobServer jobService, string id, string cacheCode)
        {
             // The id must parse as a Guid; a FormatException here is caught by Process and
             // retried like any other failure.
             var file = jobService.GetFile(new Guid(id));

            if (file.CacheCode != cacheCode)
            {
                throw new Exception("[Downloader]: CacheCode mismatch for File: " + id);
            }

            // Writing to a fresh random name first means the cache name only appears after the
            // whole file has been written and the streams are closed.
            var interimFilePath = Path.Combine(Configuration.Storage, Guid.NewGuid().ToString());

            using (var fileStream = new FileStream(interimFilePath, FileMode.Create))
            using (var packageStream = PackageCrypto.Instance.CreateEncryptStream(id, fileStream))
            {
                var currentPos = 0;
                
                const int maxBytesToRead = 40 * 1024; //bytes to read each time

                // Length is nullable; when it is null the comparison is false, so nothing is read.
                // Each call asks for up to 40 KB and advances by what actually arrives. For
                // example, a 100,000-byte file served in full chunks takes 40,960, then 40,960,
                // then 18,080 bytes.
                while (currentPos < file.Length)
                {
                    var buffer = jobService.GetFileContentEnhancement(file, currentPos, maxBytesToRead);

                    if (buffer.Length > 0)
                    {
                        packageStream.Write(buffer, 0, buffer.Length);
                        currentPos += buffer.Length;
                    }
                    else
                    {
                        throw new Exception("[Downloader] Return 0 byte from GetFileContentEnhancement");
                    }
                }
            }

            // File.Move throws if a file with the cache name already exists, and that exception
            // goes to Process's retry loop.
            File.Move(interimFilePath, GetCacheFilePath(id, cacheCode));

            return file.Length ?? DOWNLOAD_FAILED;
        }

        
        /// <summary>
        /// Id abc with code 7 gives Storage\abc_7; a null or empty code gives Storage\abc.
        /// </summary>
        public static string GetCacheFilePath(string id, string cacheCode)
        {
            var cacheFile = Path.Combine(Configuration.Storage, id);

            if (!string.IsNullOrEmpty(cacheCode))
            {
                cacheFile = cacheFile + "_" + cacheCode;
            }

            return cacheFile;
        }
    }
}
