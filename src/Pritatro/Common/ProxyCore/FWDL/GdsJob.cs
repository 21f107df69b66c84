/*
 * Holds the state of one group download job and moves it through a table-driven state machine. The
 * constructor fills a dictionary that maps a (current state, action) pair to the next state.
 * GetNext looks up the pair for CurrentGdsState and throws when the table has no entry. MoveNext
 * wraps that lookup and applies the result only when IsMoveNextAllowed accepts it; otherwise the
 * state stays as it was. The talk group, flavor, version, language pack and session fields are
 * plain settable data, and IsMoveNextAllowed reads them, so they decide whether any non-timeout
 * move can take effect.
 */
using System;
using System.Collections.Generic;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.ProxyCore.FWDL
{
    /// <summary>
    /// Marked serializable together with the nested key type, so the transition dictionary, whose
    /// keys are GdsStateMachine objects, can be serialized along with the job.
    /// </summary>
    [Serializable]
    public class GdsJob
    {
        /// <summary>
        /// Key of the transition table: a current state paired with an action. Flavor, versions and
        /// language pack are readonly and set to the same defaults in the only constructor, so two
        /// keys are equal exactly when their state and action match.
        /// </summary>
        [Serializable]
        private class GdsStateMachine
        {
            private readonly enumGdsState CurrentGdsState;
            private readonly enumGdsAction GdsAction;
            private readonly enumFirmwareFlavor FirmwareFlavor;
            private readonly string FirmwareVersion;
            private readonly enumLanguagePack LanguagePack;
            private readonly string LanguagePackVersion;

            public GdsStateMachine(enumGdsState state, enumGdsAction action)
            {
                this.CurrentGdsState = state;
                this.GdsAction = action;
                FirmwareFlavor = enumFirmwareFlavor.STANDARD;
                FirmwareVersion = GdsJob.DefaultVersion;
                LanguagePack = enumLanguagePack.NONE;
                LanguagePackVersion = GdsJob.DefaultVersion;
            }

            public override int GetHashCode()
            {
                // Hashes only state and action; this stays consistent with Equals because the
                // other four fields hold identical defaults in every instance.
                return 23 + 37 * CurrentGdsState.GetHashCode() + 37 * GdsAction.GetHashCode();
            }

            public override bool Equals(object gdsStateMachineObj)
            {
                // Any object that is not a GdsStateMachine, including null, becomes null here and
                // compares unequal.
                GdsStateMachine gdsStateMachine = gdsStateMachineObj as GdsStateMachine;
                return (gdsStateMachine != null
                        && this.CurrentGdsState == gdsStateMachine.CurrentGdsState
                        && this.GdsAction == gdsStateMachine.GdsAction
                        && this.FirmwareFlavor == gdsStateMachine.FirmwareFlavor
                        && this.FirmwareVersion == gdsStateMachine.FirmwareVersion
                        && this.LanguagePack == gdsStateMachine.LanguagePack
                        && this.LanguagePackVersion == gdsStateMachine.LanguagePackVersion
                       );
            }
        }

        /// <summary>
        /// Built once per job in the constructor and only read afterwards, by GetNext.
        /// </summary>
        private Dictionary<GdsStateMachine, enumGdsState> gdsStateTransitions;
        /// <summary>
        /// Default for both version fields; IsMoveNextAllowed treats a firmware version still equal
        /// to it as not configured.
        /// </summary>
        public static readonly string DefaultVersion = "00.00.00";

        private static object RadioListLock = new object();

        public enumGdsState CurrentGdsState { get; set; }

        public List<RadioImage> UpgradeImages;

        public enumLanguagePack LanguagePack { get; set; }
        public string LanguagePackVersion { get; set; }
        public List<LanguagePackBase> LangPacks;

        public enumFirmwareFlavor FirmwareFlavor { get; set; }
        public string FirmwareVersion { get; set; }

        public int GdsTalkGroupID { get; set; }

        public Dictionary<string, DeviceInfo> RadioList { get; set; }


        public int DataGroupRadioAssignmentID;

        public int GdsJobSessionID { get; set; }

        public DateTime? GdsJobStartTime { get; set; }
        public DateTime? GdsJobLastUpdateTime { get; set; }

        public int GdsFileId { get; set; }

        public string MoreDetails { get; set; }

        public string pmSecurityRefUri { get; set; }

        public readonly int InitStartTime = 8;

        public readonly int IntervalTime = 15;

        public GdsJob()
        {
            // Starts in Init, which only the mixed-case rows use; no row leads to the upper-case
            // READY, so that chain is entered only when a caller sets CurrentGdsState directly.
            CurrentGdsState = enumGdsState.Init;
            FirmwareFlavor = enumFirmwareFlavor.STANDARD;
            FirmwareVersion = DefaultVersion;
            LanguagePack = enumLanguagePack.NONE;
            LanguagePackVersion = DefaultVersion;

            GdsTalkGroupID = 0;
            RadioList = new Dictionary<string, DeviceInfo>();

            GdsJobSessionID = 0;
            GdsJobStartTime = null;
            GdsJobLastUpdateTime = null;
            GdsFileId = 0;
            this.pmSecurityRefUri = null;

            // Upper-case members (READY, IN_PROGRESS, ...) and mixed-case members (Ready, Running,
            // ...) are separate enum values with separate rows. A pair missing here makes GetNext
            // throw: for example, COMPLETED with DEVICE_READ has no row, and neither does Paused
            // with StartedJob.
            gdsStateTransitions = new Dictionary<GdsStateMachine, enumGdsState>
            {
                { new GdsStateMachine(enumGdsState.READY, enumGdsAction.RADIO_CHECKED_IN), enumGdsState.IN_PROGRESS },
                { new GdsStateMachine(enumGdsState.IN_PROGRESS, enumGdsAction.DEVICE_READ), enumGdsState.COMPLETED },
                { new GdsStateMachine(enumGdsState.IN_PROGRESS, enumGdsAction.DEVICE_FAILED), enumGdsState.FAILED },
                { new GdsStateMachine(enumGdsState.COMPLETED, enumGdsAction.DEVICE_FAILED), enumGdsState.FAILED },
                { new GdsStateMachine(enumGdsState.FAILED, enumGdsAction.DEVICE_READ), enumGdsState.COMPLETED },


                { new GdsStateMachine(enumGdsState.READY, enumGdsAction.TIMER_EXPIRED), enumGdsState.TIMEOUT },
                { new GdsStateMachine(enumGdsState.IN_PROGRESS, enumGdsAction.TIMER_EXPIRED), enumGdsState.TIMEOUT },
                { new GdsStateMachine(enumGdsState.COMPLETED, enumGdsAction.TIMER_EXPIRED), enumGdsState.TIMEOUT },
                { new GdsStateMachine(enumGdsState.FAILED, enumGdsAction.TIMER_EXPIRED), enumGdsState.TIMEOUT },

                // The group job as GdsJobListManager and the GDG controller drive it: listed when
                // created, running once its broadcast started, paused when stopped, failed from any
                // state.
                { new GdsStateMachine(enumGdsState.Init, enumGdsAction.CreatedJob), enumGdsState.Ready },
                { new GdsStateMachine(enumGdsState.Ready, enumGdsAction.StartedJob), enumGdsState.Running },
                { new GdsStateMachine(enumGdsState.Idle, enumGdsAction.StartedJob), enumGdsState.Running },
                { new GdsStateMachine(enumGdsState.Failed, enumGdsAction.StartedJob), enumGdsState.Running },
                { new GdsStateMachine(enumGdsState.Running, enumGdsAction.Stop), enumGdsState.Paused },
                { new GdsStateMachine(enumGdsState.Init, enumGdsAction.Fail), enumGdsState.Failed },
                { new GdsStateMachine(enumGdsState.Ready, enumGdsAction.Fail), enumGdsState.Failed },
                { new GdsStateMachine(enumGdsState.Running, enumGdsAction.Fail), enumGdsState.Failed },
                { new GdsStateMachine(enumGdsState.Paused, enumGdsAction.Fail), enumGdsState.Failed },
                { new GdsStateMachine(enumGdsState.Idle, enumGdsAction.Fail), enumGdsState.Failed },
                { new GdsStateMachine(enumGdsState.Init, enumGdsAction.FailedJob), enumGdsState.Failed },
                { new GdsStateMachine(enumGdsState.Ready, enumGdsAction.FailedJob), enumGdsState.Failed },
                { new GdsStateMachine(enumGdsState.Running, enumGdsAction.FailedJob), enumGdsState.Failed },
                { new GdsStateMachine(enumGdsState.Paused, enumGdsAction.FailedJob), enumGdsState.Failed },
                { new GdsStateMachine(enumGdsState.Idle, enumGdsAction.FailedJob), enumGdsState.Failed }
            };
        }

        /// <summary>
        /// A pure lookup that does not change CurrentGdsState. Example: from READY,
        /// RADIO_CHECKED_IN matches the first row and IN_PROGRESS is returned; from READY,
        /// DEVICE_READ has no row and an Exception is thrown.
        /// </summary>
        public enumGdsState GetNext(enumGdsAction gdsAction)
        {
            GdsStateMachine sm = new GdsStateMachine(this.CurrentGdsState, gdsAction);
            enumGdsState nextGdsState;
            if (!gdsStateTransitions.TryGetValue(sm, out nextGdsState))
            {
                throw new Exception("Invalid transition: " + this.CurrentGdsState.ToString() + " -> " + gdsAction.ToString());
            }

            return nextGdsState;
        }

        /// <summary>
        /// The exception from GetNext is swallowed, so an unknown transition and one refused by
        /// IsMoveNextAllowed both return the unchanged state. A caller can tell a refused move only
        /// by comparing the result with the state before the call.
        /// </summary>
        public enumGdsState MoveNext(enumGdsAction gdsAction)
        {
            try
            {
                enumGdsState transitionState = GetNext(gdsAction);
                if (IsMoveNextAllowed(transitionState))
                {
                    this.CurrentGdsState = transitionState;
                }
                return this.CurrentGdsState;
            }
            catch
            {
                return this.CurrentGdsState;
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the test reads as follows. TIMEOUT is always
        /// accepted. Otherwise a non-zero GdsJobSessionID is enough on its own. Failing that, the
        /// target must not be COMPLETED, and a talk group, a non-STANDARD flavor, a non-default
        /// firmware version and a language pack that is NONE or has a non-default version must all
        /// be set. Example: a fresh job (session 0, talk group 0) accepts only TIMEOUT, so Init
        /// with CreatedJob leaves it in Init.
        /// </summary>
        private bool IsMoveNextAllowed(enumGdsState state)
        {
            bool allow = false;
            //Due to the unwanted events can be triggered at COMPLETED status(such as Started RM/CPS service by GdsWatcher, GdsChecker, GdsTimer) before handling DataGroupInfoMessage event(which will check image is whether the same as current Image)
            //The validation in here (TalkgroupID, Language, FirmwareVersion) cause the GdsJob to reset to the FAILED status, then the DataGroupInfoMessage event will make 
            //DevGroupingTask.LastRadioStatus to FAILED again though compare image is identical.
            //
            //so that we added the checking state at here.
            if ((state == enumGdsState.TIMEOUT)
                || (state != enumGdsState.COMPLETED
                    && GdsTalkGroupID != 0
                    && this.FirmwareFlavor != enumFirmwareFlavor.STANDARD
                    && this.FirmwareVersion != GdsJob.DefaultVersion
                    && (this.LanguagePack == enumLanguagePack.NONE || this.LanguagePackVersion != GdsJob.DefaultVersion)
                    || GdsJobSessionID != 0))
            {
                allow = true;
            }
            return allow;
        }
    }
}
