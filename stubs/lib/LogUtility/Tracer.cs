// Stand-in for the outside tracing helper Tracer called by Downloader.cs; declared in
// Pritatro.Common.CommonLog, the logging namespace that file imports. It only writes a Trace-level
// line to the program's log.
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Pritatro.Common.CommonLog
{
    public static class Tracer
    {
        public enum Type
        {
            INFORMATION
        }

        public static void Write(string method, int line, Type type, string message)
        {
            CommonLog.Instance.LogTrace(string.Format("{0}({1}) {2}: {3}", method, line, type, message));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMethodName()
        {
            return new StackFrame(1).GetMethod()?.Name;
        }

        /// <summary>0 when no debug symbols are loaded.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetLineNumber()
        {
            return new StackFrame(1, true).GetFileLineNumber();
        }
    }
}
