namespace Pritatro.Common.ProxyCore.FWDL
{
    /// <summary>
    /// The firmware-progress polling thread (AstroFWDLPnRadioListManager).
    /// </summary>
    public interface IPnRadioListManager
    {
        bool PnMonitorRunning { get; }

        bool StartPnRadioListProcessing();

        void StopPnRadioListProcessing();
    }
}
