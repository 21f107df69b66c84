using System;
using System.Runtime.Serialization;

namespace Pritatro.Common.CustomException
{
    /// <summary>
    /// An error of the program carrying its CommonErrorCode.
    /// </summary>
    [Serializable]
    public class CommonException : Exception
    {
        public CommonException(string message) : this(CommonErrorCode.UnknownError, message)
        {
        }

        public CommonException(CommonErrorCode errorCode) : this(errorCode, errorCode.ToString())
        {
        }

        public CommonException(CommonErrorCode errorCode, string message) : this(errorCode, message, null)
        {
        }

        public CommonException(CommonErrorCode errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
        }

        /// <summary>
        /// The fault detail the server sent.
        /// </summary>
        public CommonException(CommonExceptionData data)
            : this(data.ErrorCode, string.IsNullOrEmpty(data.Message) ? data.ErrorCode.ToString() : data.Message)
        {
        }

        protected CommonException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            ErrorCode = (CommonErrorCode)info.GetInt32(nameof(ErrorCode));
        }

        public CommonErrorCode ErrorCode { get; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(nameof(ErrorCode), (int)ErrorCode);
        }

        /// <summary>
        /// Every code but Success is an error.
        /// </summary>
        public static bool IsError(CommonErrorCode errorCode)
        {
            return errorCode != CommonErrorCode.Success;
        }
    }

    /// <summary>
    /// The fault detail of the management server's operations.
    /// </summary>
    [DataContract]
    public class CommonExceptionData
    {
        [DataMember]
        public CommonErrorCode ErrorCode { get; set; }

        [DataMember]
        public string Message { get; set; }
    }

    /// <summary>
    /// Sign-in results that the key-file login reports as error codes.
    /// </summary>
    public static class OperationResultValue
    {
        public const CommonErrorCode OLD_AUTH_KEYF_AND_OTP = CommonErrorCode.OLD_AUTH_KEYF_AND_OTP;
        public const CommonErrorCode OLD_AUTH_KEYF_AND_NEW_AUTH_KEYF = CommonErrorCode.OLD_AUTH_KEYF_AND_NEW_AUTH_KEYF;
    }
}

namespace Pritatro.Common.CommonDBConstants
{
    using Pritatro.Common.CustomException;

    /// <summary>
    /// Connection and sign-in failures of the server channel, as error codes.
    /// </summary>
    public static class ErrorCode
    {
        public const CommonErrorCode SERVER_UNREACHABLE = CommonErrorCode.SERVER_UNREACHABLE;
        public const CommonErrorCode FAILED_CONNECT_TO_SERVER = CommonErrorCode.FAILED_CONNECT_TO_SERVER;
        public const CommonErrorCode REQUEST_TIMEOUT = CommonErrorCode.REQUEST_TIMEOUT;
        public const CommonErrorCode ONE_TIME_PASSWORD_INVALID = CommonErrorCode.ONE_TIME_PASSWORD_INVALID;
        public const CommonErrorCode ONE_TIME_PASSWORD_EXPIRED = CommonErrorCode.ONE_TIME_PASSWORD_EXPIRED;
        public const CommonErrorCode ONE_TIME_PASSWORD_ALREADY_USED = CommonErrorCode.ONE_TIME_PASSWORD_ALREADY_USED;
    }
}
