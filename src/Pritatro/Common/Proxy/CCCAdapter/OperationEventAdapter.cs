/*
 * Relays progress callbacks from the communication service to the IOperationEventHandler given at
 * construction, passing percent and status through unchanged.
 */
using Pritatro.Common.Communication;

namespace Pritatro.Common.Proxy.CCCAdapter
{
    class OperationEventAdapter : Pritatro.Common.Communication.Service.IOperationServiceEvent
    {
        /// <summary>
        /// IOperationEventHandler instance
        /// </summary>
        private Pritatro.DPCommon.CommonCoreInterface.IOperationEventHandler _opEvtHandler;
          
        #region IOperationServiceEvent interface
        public void OnProgress(int percentComplete, Pritatro.Common.Communication.CommonUtil.ProgressStatus status)
        {
            // With no handler supplied, progress reports are dropped instead of throwing.
            if (_opEvtHandler != null)
            {
                _opEvtHandler.OnProgress(percentComplete, status);
            }
        }
        #endregion

        public OperationEventAdapter(Pritatro.DPCommon.CommonCoreInterface.IOperationEventHandler evtHandler)  
        {
            // Stored once; later progress calls all go to this handler.
            _opEvtHandler = evtHandler;
        }
    }
}
