/*
 * Provides an IAsyncResult backed by a wait handle that starts unsignalled and becomes done only
 * when Complete is called from inside the assembly. Callers either block on AsyncWaitHandle or
 * poll IsCompleted, and AsyncState is set internally. Dispose releases the event, after which
 * waits and IsCompleted throw ObjectDisposedException, so dispose only once nobody is waiting.
 */
using System;
using System.Threading;

namespace Pritatro.Common.RMServer
{
    public class AsyncResult : IAsyncResult, IDisposable
    {
        #region members
        private object _obj;
        private ManualResetEvent _event;
        #endregion

        #region constructor
        public AsyncResult()
        {
            _obj = null;
            _event = new ManualResetEvent(false);
        }
        #endregion

        #region methods
        /// <summary>
        /// Sets the event, which wakes every current and later waiter; calling it again has no
        /// further effect.
        /// </summary>
        internal void Complete()
        {
            if (_event != null)
            {
                _event.Set();
            }
        }
        #endregion

        #region implement IAsyncResult interface
        public object AsyncState
        {
            get
            {
                return _obj;
            }
            internal set
            {
                _obj = value;
            }
        }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                return _event;
            }
        }

        public bool CompletedSynchronously
        {
            get
            {
                // Always false, because completion is only ever signalled through Complete and
                // never at the call site.
                return false;
            }
        }

        public bool IsCompleted
        {
            get
            {
                // A zero-timeout wait tests the signal without blocking, and it does not clear the
                // signal because a manual-reset event stays set.
                return _event.WaitOne(0, false);
            }
        }
        #endregion

        #region implement IDisposable interface
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing && _event != null)
                {
                    _event.Dispose();
                }

                disposed = true;
            }
        }
        #endregion
    }
}
