using System;

namespace Pritatro.Common.CustomExp
{
    /// <summary>
    /// An exception whose argument object tells which kind of failure it is.
    /// </summary>
    [Serializable]
    public class CustomException<T> : Exception
    {
        public CustomException(T arg) : base(arg == null ? typeof(T).Name : arg.ToString())
        {
            Arg = arg;
        }

        public CustomException(T arg, object arg1, object arg2) : this(arg)
        {
        }

        public CustomException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public T Arg { get; }
    }
}

namespace Pritatro.Common.CustomExp.ProxyExp
{
    public enum AdaptorName
    {
        RMClientProxy,
        CRUNCH_ADAPTOR,
        WCF,
        SDL_HOST_WCF_IN,
        DBImportProcess
    }

    /// <summary>
    /// Which adaptor call failed, and why.
    /// </summary>
    [Serializable]
    public class AdaptorLayerExpArg
    {
        public AdaptorLayerExpArg(AdaptorName adaptorName, string methodName, string message)
        {
            AdaptorName = adaptorName;
            MethodName = methodName;
            Message = message;
        }

        public AdaptorName AdaptorName { get; }
        public string MethodName { get; }
        public string Message { get; }

        public override string ToString()
        {
            return string.Format("{0}.{1}: {2}", AdaptorName, MethodName, Message);
        }
    }
}

namespace Pritatro.Common.CustomExp.CruncherExp
{
    /// <summary>
    /// The programming tool ended abnormally.
    /// </summary>
    public class CpsCrashedException
    {
    }

    /// <summary>
    /// The programming tool does not support the job.
    /// </summary>
    public class JobNotSupportedException
    {
    }

    /// <summary>
    /// A job file could not be written or read.
    /// </summary>
    public class SerializedException
    {
    }
}
