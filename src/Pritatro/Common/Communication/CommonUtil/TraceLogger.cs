/*
 * Writes informational and error messages through the shared Trace listeners, using one instance
 * that the private constructor keeps unique.
 */
using System.Diagnostics;
using System.Globalization;

namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Small logging shim over System.Diagnostics.Trace.
    /// </summary>
    public sealed class TraceLogger
    {
        public static TraceLogger Instance { get; } = new TraceLogger();

        private TraceLogger()
        {
        }

        public void WriteInfo(string message)
        {
            Trace.TraceInformation(message);
        }

        public void WriteError(string format, params object[] args)
        {
            // Invariant culture keeps numbers and dates in error text the same whatever the
            // machine's locale.
            Trace.TraceError(string.Format(CultureInfo.InvariantCulture, format, args));
        }
    }
}
