using Pritatro.Common.CommonEntity;

namespace Pritatro.DPCommon.CommonCoreInterface
{
    /// <summary>
    /// Base of the processors of both hosts.
    /// </summary>
    public abstract class AbstractProcessor : IProcessor
    {
        protected AbstractProcessor(IServiceFactory serviceFactory)
        {
            ServiceFactory = serviceFactory;
        }

        public IServiceFactory ServiceFactory { get; }

        public IJobService JOBService
        {
            get { return ServiceFactory.CreateJobService(); }
        }

        public abstract void ExecuteWorkItem(IWorkObject workItem);

        /// <summary>
        /// Takes the item out of the work-item manager.
        /// </summary>
        public virtual void EndWork(IWorkObject workItem)
        {
            ServiceFactory.GetWorkItemManager().RemoveWorkItem(workItem);
        }
    }
}
