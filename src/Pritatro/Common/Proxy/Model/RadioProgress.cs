/*
 * Event data pairing a radio's identity with a progress value; both are stored as given.
 */
using System;

namespace Pritatro.Common.Proxy.Model
{
    public class RadioProgress : EventArgs
    {
        public RadioIdentific DeviceIdent { get; set; }
        public int Progress { get; set; }

        public RadioProgress(RadioIdentific radioID, int progress)
        {
            DeviceIdent = radioID;
            Progress = progress;
        }
    }
}
