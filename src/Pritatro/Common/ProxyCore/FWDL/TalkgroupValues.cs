/*
 * Pairs a talkgroup availability value from GdsJobListManager with a security group reference URI.
 * The constructor assigns both through the public properties, which only read and write their
 * backing fields, so either value can also be changed after construction.
 */
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Proxy.Model;

namespace Pritatro.Common.ProxyCore.FWDL
{
    public class TalkgroupValues
    {
        private string securitygroupRefUriField;

        private GdsJobListManager.TalkgroupAvailability availabilityField;
        public TalkgroupValues(GdsJobListManager.TalkgroupAvailability _availability, string _securitygroupRefUri)
        {
            this.securitygroupRefUri = _securitygroupRefUri;
            this.availability = _availability;
        }
        public string securitygroupRefUri
        {
            get
            {
                return this.securitygroupRefUriField;
            }
            set
            {
                this.securitygroupRefUriField = value;
            }
        }

        public GdsJobListManager.TalkgroupAvailability availability
        {
            get
            {
                return this.availabilityField;
            }
            set
            {
                this.availabilityField = value;
            }
        }
    }
}
