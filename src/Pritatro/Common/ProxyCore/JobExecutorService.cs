/*
 * Chooses the factory that builds a job executor for a given PAC type and connection method. The
 * constructor reads each factory's JobExecutorCreateAttribute values by reflection and registers
 * the factory once under every attribute it carries. A request builds a probe attribute from its
 * PAC and connection and finds the single stored attribute whose Match accepts it. It then passes
 * the work object and device service to that factory's Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.ProxyCore.Processor;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.ProxyCore
{
    public class JobExecutorService
    {
        private readonly Dictionary<JobExecutorCreateAttribute, IJobExecutorFactory> _factories;

        public JobExecutorService(IEnumerable<IJobExecutorFactory> factories)
        {
            // ToDictionary throws if two registrations produce equal attribute keys, and a factory
            // without the attribute is never registered.
            _factories = factories.SelectMany(creator =>
                creator.GetType().GetCustomAttributes<JobExecutorCreateAttribute>().Select(attr => new {factory = creator, attribute = attr}))
                .ToDictionary(tuple => tuple.attribute, tuple => tuple.factory);
        }

        public IJobExecutor CreateJobExecutor(PACType pac, ConnectionMethod connectionType, IWorkObject workObj,
            IDeviceService deviceService)
        {
            return GetFactory(pac, connectionType).Create(workObj, deviceService);
        }

        private IJobExecutorFactory GetFactory(PACType pac, ConnectionMethod connectionType)
        {
            // Each stored attribute's Match decides whether it accepts this probe, so that rule
            // sets which combinations a factory covers.
            var attrToMatch = new JobExecutorCreateAttribute(pac, connectionType);
            try
            {
                // may throw InvalidOperationException when no or more than one factory matches.
                var factory = _factories.Single(x => x.Key.Match(attrToMatch));
                return factory.Value;
            }
            catch (InvalidOperationException)
            {
                throw new CommonException(CommonErrorCode.GeneralParaError, $"no job executor for PAC {pac}, Connection {connectionType}");
            }
        }
    }
}
