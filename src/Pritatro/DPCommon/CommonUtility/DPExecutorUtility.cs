using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;

namespace Pritatro.DPCommon.CommonUtility
{
    /// <summary>
    /// Small helpers of the job pipelines: log texts of exceptions, job type of a task list, file
    /// names and the id of a radio.
    /// </summary>
    public static class DPExecutorUtility
    {
        public static string FormatExpMsg(Exception ex, bool withStackTrace)
        {
            if (ex == null)
            {
                return string.Empty;
            }
            string message = ex.GetType().Name + ": " + ex.Message;
            if (ex.InnerException != null)
            {
                message += " ---> " + FormatExpMsg(ex.InnerException, false);
            }
            return withStackTrace ? message + Environment.NewLine + ex.StackTrace : message;
        }

        public static string FormatCommonExceptionMsg(CommonException ex, bool withStackTrace)
        {
            return "[" + ex.ErrorCode + "] " + FormatExpMsg(ex, withStackTrace);
        }

        /// <summary>
        /// A job with a read task is a read job; any other job with tasks writes the radio.
        /// </summary>
        public static JobType IdentifyJobType(List<JobSummary.TaskSummary> tasks)
        {
            if (tasks == null || tasks.Count == 0)
            {
                return JobType.UNKNOWN;
            }
            return tasks.Any(t => t.TaskOpType == TaskOpType.Read) ? JobType.READ : JobType.NORMAL;
        }

        public static string RemoveInvalidCharsForFileName(string fileName)
        {
            return new string(fileName.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
        }

        /// <summary>
        /// The backup copy of a job file: Backup folder under the host folder, the file name with
        /// the job kind and a time stamp.
        /// </summary>
        public static string GetBackupFilePath(string hostFolder, string filePath, ExecutorJobType jobType)
        {
            return GetBackupFilePath(hostFolder, filePath, jobType.ToString());
        }

        public static string GetBackupFilePath(string hostFolder, string filePath, string jobKind)
        {
            string backupFolder = Path.Combine(hostFolder, "Backup");
            Directory.CreateDirectory(backupFolder);
            return Path.Combine(backupFolder, Path.GetFileNameWithoutExtension(filePath) + "_" + RemoveInvalidCharsForFileName(jobKind ?? string.Empty)
                + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The id a radio is known by: its serial number.
        /// </summary>
        public static string GetDeviceUniqueID(DeviceInfo deviceInfo)
        {
            return deviceInfo.SerialNumber;
        }

        public static bool IsValidUuid(Guid? uuid)
        {
            return uuid.IsValidUuid();
        }
    }

    public static class ExtensionMethods
    {
        public static bool IsValidUuid(this Guid? uuid)
        {
            return uuid.HasValue && uuid.Value != Guid.Empty;
        }

        /// <summary>
        /// A server object cached as a gzip-compressed data-contract document.
        /// </summary>
        public static T DeserializeAndUnzip<T>(this byte[] data)
        {
            using (var zipped = new MemoryStream(data))
            using (var unzipped = new System.IO.Compression.GZipStream(zipped, System.IO.Compression.CompressionMode.Decompress))
            {
                return (T)new System.Runtime.Serialization.DataContractSerializer(typeof(T)).ReadObject(unzipped);
            }
        }

        public static string ShowErrorCode(this int errorCode)
        {
            return Enum.IsDefined(typeof(CommonErrorCode), errorCode)
                ? string.Format("{0} ({1})", (CommonErrorCode)errorCode, errorCode)
                : errorCode.ToString();
        }
    }

    /// <summary>
    /// Which server errors say that the job changed on the server (stale or cancelled), so that
    /// it can no longer be reported as failed.
    /// </summary>
    public static class ExceptionHandler
    {
        public static bool NoWay2UpdateJob(CommonErrorCode errorCode)
        {
            switch (errorCode)
            {
                case CommonErrorCode.JP_SERVER_INVALID_OBJECT:
                case CommonErrorCode.JobCanceled:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Rethrows the errors of a worker thread as the program's own exception.
    /// </summary>
    public static class ExceptionHelper
    {
        public static void ConvertExceptiontAndThrow(Exception ex)
        {
            if (ex is CommonException)
            {
                throw ex;
            }
            if (ex is System.ServiceModel.FaultException<CommonExceptionData> fault)
            {
                throw new CommonException(fault.Detail);
            }
            if (ex is System.ServiceModel.CommunicationException || ex is TimeoutException)
            {
                throw new CommonException(CommonErrorCode.CommunicationServerCommunicationError, ex.Message, ex);
            }
        }
    }

    public static class VersionInfoHelper
    {
        public static string GetRMVersion()
        {
            return typeof(VersionInfoHelper).Assembly.GetName().Version.ToString();
        }
    }

    public static class ByteArrayHelper
    {
        public static byte[] CombineArrays(byte[] first, byte[] second)
        {
            return CombineArrays(new[] { first, second });
        }

        /// <summary>
        /// Null when any part is null.
        /// </summary>
        public static byte[] CombineArrays(byte[][] arrays)
        {
            if (arrays == null || arrays.Any(a => a == null))
            {
                return null;
            }
            return arrays.SelectMany(a => a).ToArray();
        }
    }

    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320); the hash is the checksum in
    /// big-endian byte order.
    /// </summary>
    public class Crc32 : System.Security.Cryptography.HashAlgorithm
    {
        private static readonly uint[] Table = Enumerable.Range(0, 256).Select(n =>
        {
            uint c = (uint)n;
            for (int k = 0; k < 8; k++)
            {
                c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return c;
        }).ToArray();

        private uint _crc;

        public Crc32()
        {
            HashSizeValue = 32;
            Initialize();
        }

        public override void Initialize()
        {
            _crc = 0xFFFFFFFF;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (int i = ibStart; i < ibStart + cbSize; i++)
            {
                _crc = Table[(_crc ^ array[i]) & 0xFF] ^ (_crc >> 8);
            }
        }

        protected override byte[] HashFinal()
        {
            uint value = _crc ^ 0xFFFFFFFF;
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
