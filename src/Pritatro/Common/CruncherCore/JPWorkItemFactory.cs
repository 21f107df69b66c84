/*
 * Creates a new, empty CruncherWorkObject on every call; the event argument is not read.
 */
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Cruncher.Model;
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.CruncherCore
{
    public class JPWorkItemFactory : IWorkItemFactory
    {
        #region IWorkItemFactory

        public IWorkObject CreateWorkItem(IEventObject evt)
        {
            return new CruncherWorkObject();
        }

        #endregion
    }
}
