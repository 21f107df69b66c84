/*
 * Switch-over event data that adds a status code and a session id.
 */
namespace Pritatro.Common.Proxy.Model
{
    public class CCCSwithOverEventInfo : CCCRadioEventInfo
    {
        public int Status { get; set; }
        public ushort SessionID { get; set; }

        public CCCSwithOverEventInfo() : base()
        {
        }
    }
}
