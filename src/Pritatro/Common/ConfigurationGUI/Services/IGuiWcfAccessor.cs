using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.ConfigurationGUI.Services
{
    /// <summary>
    /// What the window's Test Connection needs from the local GUI service of either host.
    /// </summary>
    public interface IGuiWcfAccessor
    {
        /// <summary>
        /// True when the local service answers a call.
        /// </summary>
        bool IsConnected { get; }

        /// <summary>
        /// Has the local service ping the management server with the given settings.
        /// </summary>
        PingResultEnum PingRmServer(string ip, string port, string otp, bool serviceMode, string authMethod, string cpsPath);
    }
}
