/*
 * Extends IJobService with a read-only ServerAccessor of type IJPServerAccessor.
 */
using Pritatro.Common.RMServer;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.CruncherCore.Service
{
    internal interface IJPJobService : IJobService
    {
        IJPServerAccessor ServerAccessor { get; }
    }
}
