/*
 * Holds one instance of each cruncher service, given at construction, and returns that same
 * instance on every call instead of creating new ones. The constructor also gives the processor
 * service a reference back to this factory, so the processors it builds receive this factory.
 */
using Pritatro.DPCommon.CommonCoreInterface;

namespace Pritatro.Common.CruncherCore.Service
{
    public class JPServiceFactory : IJPServiceFactory
    {
        private readonly IBusinessLogicService _jpBlService;
        private readonly IJobService _jpJobService;
        private readonly IJPProcessorService _jpProcessorService;
        private readonly IWorkItemFactory _jpWorkItemFactory;
        private readonly IWorkItemManager _jpWorkItemManager;

        public JPServiceFactory(IBusinessLogicService jpBlService, IJobService jpJobService,
            IJPProcessorService jpProcessorService,
            IWorkItemFactory jpWorkItemFactory, IWorkItemManager jpWorkItemManager)
        {
            _jpBlService = jpBlService;
            _jpJobService = jpJobService;
            _jpProcessorService = jpProcessorService;
            _jpWorkItemFactory = jpWorkItemFactory;
            _jpWorkItemManager = jpWorkItemManager;

            // Runs last in the constructor, after all fields are set, so the factory is complete
            // when the processor service first sees it.
            _jpProcessorService.ServiceFactory = this;
        }

        #region IServiceFactory

        public IBusinessLogicService CreateBLService()
        {
            return _jpBlService;
        }

        public IJobService CreateJobService()
        {
            return _jpJobService;
        }

        public IProcessorService CreateProcessService()
        {
            return _jpProcessorService;
        }

        public IWorkItemFactory CreateWorkItemFactory()
        {
            return _jpWorkItemFactory;
        }

        #endregion

        public IWorkItemManager GetWorkItemManager()
        {
            return _jpWorkItemManager;
        }
    }
}
