/*
 * Runs the consumer loop for GDS job requests that other code places on the static GdsJobsQueue.
 * Each start request creates a firmware job through GdsJobListManager and attaches the radio to
 * it, and every other request type removes the radio. The loop drains the queue, then blocks on
 * Globals.GdsJobRadioEvent until a producer signals more work.
 * GdsJobsQueue.bGdsListenerThreadAlive is true while the loop runs and is cleared in the finally
 * block when it exits.
 */
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CustomException;
using System;
using System.Linq;

namespace Pritatro.Common.ProxyCore.FWDL
{
    public class ASTRO_FWDL_Listener
    {
        readonly GdsJobListManager _gdsJobListManager;

        public ASTRO_FWDL_Listener(GdsJobListManager gdsJobListManager)
        {
            _gdsJobListManager = gdsJobListManager;
        }

        public void GdsJobAddRemoveRadioHandler()
        {
            GdsJobsQueue.bGdsListenerThreadAlive = true;
            try
            {
                while (true)
                {
                    try
                    {
                        int iJobID = 0;
                        
                        while (GdsJobsQueue.GdsJobsQueuedItems.Count() > 0)
                        {
                            GdsJobsQueueItem item = GdsJobsQueue.DequeueGdsJob();

                            if (item.GdsJobQueueType == enumGdsQueuedJobType.StartJob)
                            {
                                // Reset for each start request, so a failed creation leaves 0 and
                                // sends the radio down the failure branch below.
                                iJobID = 0;
                                try
                                {
                                    iJobID = _gdsJobListManager.CreateNewJob(item.RadioFW, item.RadioFWVersion, item.RadioLp, item.RadioLpVersion, item.FwMemoryImages, item.FwLangPack);
                                }
                                catch (CommonException ex)
                                {
                                    // Only the server-not-running code gets this extra handling,
                                    // which drops the radio's work item from GdsJobsQueue; other
                                    // CommonException codes are swallowed. Because iJobID is still
                                    // 0 afterward, the generic start failure below is reported as
                                    // well.
                                    if (ex.ErrorCode == CommonErrorCode.ErrorFwDLServerNotRunning)
                                    {
                                        _gdsJobListManager.RadioJobFailed(item.devInfo.SerialNumber, CommonErrorCode.ErrorFwDLServerNotRunning);
                                        GdsJobsQueue.DeleteWorkItem(GdsJobsQueue.GetProxyWorkItemByRadioSerialNumber(item.devInfo.SerialNumber));
                                        
                                    }
                                }
                                if (iJobID != 0)
                                {
                                    _gdsJobListManager.AddRadioToExistingJob(iJobID, item.devInfo);
                                }
                                else
                                {
                                    _gdsJobListManager.RadioJobFailed(item.devInfo.SerialNumber, CommonErrorCode.ErrorJobStartJobFailed);
                                } 
                            }
                            else 
                            {
                                // Every type other than StartJob lands here, and the type is
                                // passed on so the job list manager can tell the kinds of removal
                                // apart.
                                _gdsJobListManager.RemoveRadio(item.devInfo, item.GdsJobQueueType);
                            }
                        }  
                        // After a pass ends in an exception, this wait is skipped and the loop
                        // goes straight back to draining. An item dequeued before the exception is
                        // not retried.
                        Globals.GdsJobRadioEvent.WaitOne();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                GdsJobsQueue.bGdsListenerThreadAlive = false;
            }
        }
    }
}
