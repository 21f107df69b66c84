/*
 * Holds one duplex channel to the job server with its IJobServer proxy, type, index and reference
 * count, none of which the class sets itself.
 */
using System.ServiceModel;
using Pritatro.Common.CommonEntity;
using Pritatro.CommonCPS.Server.JobServerContract;

namespace Pritatro.DPCommon.JobServiceAccessor
{
    /// <summary>
    /// One pooled channel to the management server.
    /// </summary>
    public class RMClient
    {
        public DuplexChannelFactory<IJobServer> Channel { get; set; }
        public IJobServer Methods { get; set; }
        public ChannelType ChannelType { get; set; }
        public int ChannelIndex { get; set; }
        public int ReferenceCount { get; set; }

        public string GetName()
        {
            // Gives the enum member name with the index in brackets, for example index 2 gives
            // "<type>[2]".
            return ChannelType + "[" + ChannelIndex + "]";
        }
    }
}
