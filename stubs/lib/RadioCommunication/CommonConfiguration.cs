// Stand-in for the communication pipe's global settings (TCP retries and timeouts), which the
// program's configuration sets at start.
namespace Pritatro.Common.Communication.CommunicationPipe
{
    public sealed class CommonConfiguration
    {
        public static CommonConfiguration Instance { get; } = new CommonConfiguration();

        public int GlobalTCPRetryAmount { get; set; }
        public int GlobalTCPRetryTime { get; set; }
        public int GlobalTCPReceiveTime { get; set; }

        private CommonConfiguration()
        {
        }
    }
}
