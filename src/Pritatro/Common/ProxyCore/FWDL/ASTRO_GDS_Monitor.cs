using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Pritatro.Common.ProxyCore.FWDL
{
    /// <summary>
    /// Watches the group jobs against the GDG on its own thread: marks queued work items whose radio
    /// joined a started job, fails a running job whose broadcast and firmware file are gone from the
    /// GDG, and drops emptied jobs (stopped, failed, or rebuilt at restart and never listed as
    /// started) so their talkgroups are freed.
    /// </summary>
    public class ASTRO_GDS_Monitor
    {
        private readonly GdsJobListManager _gdsJobListManager;
        private readonly AppConfiguration _appConfiguration;
        private readonly ICommonLog _logger;

        public ASTRO_GDS_Monitor(GdsJobListManager gdsJobListManager, AppConfiguration appConfiguration, ICommonLog logger)
        {
            _gdsJobListManager = gdsJobListManager;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        /// <summary>
        /// Thread body; bGdsMonitorThreadAlive is true while it runs. One pass every
        /// FwdlGdGJobRadioWaitDurationInMs.
        /// </summary>
        public void GdsMonitorHandler()
        {
            GdsJobsQueue.bGdsMonitorThreadAlive = true;
            try
            {
                while (true)
                {
                    try
                    {
                        CheckGdsJobs();
                    }
                    catch (Exception ex)
                    {
                        _logger.Loging(String.Format("FWDL : Exception occurred when monitoring GDG jobs: {0}", ex.Message), LogLevel.ERROR);
                    }
                    Thread.Sleep((int)Math.Max(1000, _appConfiguration.FwdlGdGJobRadioWaitDurationInMs));
                }
            }
            finally
            {
                GdsJobsQueue.bGdsMonitorThreadAlive = false;
            }
        }

        public void CheckGdsJobs()
        {
            List<GdsJob> jobs = _gdsJobListManager.ListOfGdsJobs;
            List<GdsJob> runningJobs = jobs.Where(j => j.CurrentGdsState == enumGdsState.Running).ToList();

            foreach (GdsJob job in runningJobs)
            {
                GdsJobsQueue.UpdateStartedGdsJobStatus(new Dictionary<string, DeviceInfo>(job.RadioList));
            }

            if (runningJobs.Any(j => j.GdsJobSessionID != 0) && _gdsJobListManager.GdgController != null)
            {
                // Throws when the GDG does not answer; nothing is judged on this pass then.
                List<ASTRO_FWDL_GdsSessionReply> activeSessions = _gdsJobListManager.GdgController.getAllActiveJobsFromGDG().Result;
                foreach (GdsJob job in runningJobs.Where(j => j.GdsJobSessionID != 0))
                {
                    if (activeSessions.Any(s => s.sessionID == job.GdsJobSessionID.ToString()))
                    {
                        continue;
                    }
                    // The GDG may not list a session between ending one broadcast cycle and starting
                    // the next, so only a job whose firmware file is gone as well has ended.
                    if (job.CurrentGdsState == enumGdsState.Running && !_gdsJobListManager.GdgController.GetFirmwareFileInfo(job).Result)
                    {
                        _logger.Loging(String.Format("FWDL : GDG session {0} on talkgroup {1} ended before its radios finished", job.GdsJobSessionID, job.GdsTalkGroupID), LogLevel.ERROR);
                        _gdsJobListManager.FailJob(job.GdsTalkGroupID);
                    }
                }
            }

            foreach (GdsJob job in jobs.Where(j => j.RadioList.Count == 0))
            {
                try
                {
                    if (job.CurrentGdsState == enumGdsState.Paused || job.CurrentGdsState == enumGdsState.Completed)
                    {
                        _gdsJobListManager.DeleteJob(job.GdsTalkGroupID);
                    }
                    else if (job.CurrentGdsState == enumGdsState.Failed || job.CurrentGdsState == enumGdsState.Init)
                    {
                        _gdsJobListManager.RemoveJobfromList(job);
                    }
                }
                catch (Exception)
                {
                    _logger.Loging(String.Format("FWDL : Exception occurred when removing the empty GDG job on talkgroup {0}", job.GdsTalkGroupID), LogLevel.ERROR);
                }
            }
        }
    }
}
