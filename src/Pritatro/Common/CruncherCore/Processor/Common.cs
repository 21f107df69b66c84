/*
 * Wraps a one-argument delegate so it runs asynchronously through BeginInvoke, keeping the
 * returned IAsyncResult for a caller to wait on.
 */
using Pritatro.Common.CommonEntity;
using System;

namespace Pritatro.Common.CruncherCore.Processor
{
    public sealed class Common
    {
        public delegate void CurrentProcess(IWorkObject workItem);

        public IAsyncResult AsyncResult
        {
            get;
            set;
        }

        public void DoProcess(IWorkObject workItem, CurrentProcess curProcess)
        {
            Console.WriteLine("------------------------------------------");
            // No callback is passed, so the result can only be reached through AsyncResult, which
            // each call overwrites.
            AsyncResult = curProcess.BeginInvoke(workItem, null, null);
            Console.WriteLine("------------------------------------------");
        }
    }
}
