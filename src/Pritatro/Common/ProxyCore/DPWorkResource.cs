/*
 * Rations proxy work through two layers of counters: a pool of work-item slots, and execution
 * slots that need both a per-connection-method count and one shared mixed count. One lock guards
 * every counter. The WorkingResource and ExecutingResource flags on each work object record what
 * it holds, so a release only returns a slot that was actually taken.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.Common.Proxy.Model;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using System.Collections.Generic;
using ConnectionMethod = Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod;

namespace Pritatro.Common.ProxyCore
{
    public class DPWorkResource : IWorkResource
    {
        /// <summary>
        /// Single lock shared by every method, so a check and its decrement or increment happen as
        /// one step.
        /// </summary>
        private readonly object _criticalSection;
        /// <summary>
        /// Remaining work-item slots, starting at WorkItemMaxCount; at zero or below nothing more
        /// is granted.
        /// </summary>
        private int _maxActiveWorkItemCount;
        /// <summary>
        /// Cap shared by all connection methods; an execution slot needs this and the method's own
        /// count to be positive.
        /// </summary>
        private int _mixedRwCount;
        /// <summary>
        /// Remaining execution slots per method. Edrss and DMP start with the wired count but are
        /// separate entries, so each drains independently, bounded only by the mixed count.
        /// </summary>
        private Dictionary<ConnectionMethod, int> _rwMaxCountDic;
        private readonly ICommonLog _logger;
        /// <summary>
        /// Configured total, kept only for the log line in HasFreeResourcesForJobPolling.
        /// </summary>
        private int _definedMaxWorkItems;

        public DPWorkResource(AppConfiguration appConfiguration, ICommonLog logger)
        {
            _criticalSection = new object();

            int wiredRwCount = appConfiguration.WiredMaxConcurrentReadWrite;
            int wiredfudally = appConfiguration.WiredFudallyMaxConcurrentReadWrite;
            int provisioningRwCount = appConfiguration.ProvisioningMaxConcurrentReadWrite;
            int wirelessRwCount;
            _mixedRwCount = appConfiguration.MixedMaxConcurrentReadWrite;
            _maxActiveWorkItemCount = _definedMaxWorkItems = appConfiguration.WorkItemMaxCount;
            // Any non-zero JobPacing overrides the configured wireless limit with one concurrent
            // wireless read/write.
            if (appConfiguration.JobPacing == 0)
            {
                wirelessRwCount = appConfiguration.WirelessMaxConcurrentReadWrite;
            }
            else
            {
                wirelessRwCount = 1;
            }


            _rwMaxCountDic = new Dictionary<ConnectionMethod, int>()
                                 {
                                     {ConnectionMethod.Wireless, wirelessRwCount},
                                     {ConnectionMethod.Wired, wiredRwCount},
                                     {ConnectionMethod.Edrss, wiredRwCount},
                                     {ConnectionMethod.DMP, wiredRwCount},
                                     {ConnectionMethod.Programming, provisioningRwCount},
                                     {ConnectionMethod.WiredFuidall, wiredfudally}
                                 };
            this._logger = logger;
        }

        public bool GetWorkResource(IWorkObject workObj)
        {
            bool hasResources = false;
            // A null argument also fails the type test, so null and a non-proxy object both throw.
            if (!(workObj is ProxyWorkObject))
            {
                throw new CommonException(CommonErrorCode.SYSTEM_EXCEPTION, "Null work object found");
            }

            lock (_criticalSection)
            {
                if (_maxActiveWorkItemCount > 0)
                {
                    hasResources = true;
                    workObj.WorkingResource = true;
                    _maxActiveWorkItemCount--;
                }
            }

            return hasResources;
        }

        public void ReleaseWorkResource(IWorkObject workObj)
        {
            if (!(workObj is ProxyWorkObject))
            {
                throw new CommonException(CommonErrorCode.SYSTEM_EXCEPTION, "Null work object found");
            }

            lock (_criticalSection)
            {
                // The flag stops a double release or a release of a never-granted object from
                // inflating the pool past its start value.
                if (workObj.WorkingResource)
                {
                    workObj.WorkingResource = false;
                    _maxActiveWorkItemCount++;
                }
            }
        }

        public bool GetExecutiongResource(IWorkObject workObj)
        {
            var workObject = workObj as ProxyWorkObject;
            if (workObject == null)
            {
                throw new CommonException(CommonErrorCode.SYSTEM_EXCEPTION, "Null work object found");
            }

            // The dictionary's keys never change after construction, so mapping the method outside
            // the lock is enough.
            var connectionMethod = GetConnectionType(workObject);
            lock (_criticalSection)
            {
                // Both counts are checked before either is decremented: with Wired at 2 and the
                // mixed count at 0 this returns false and changes nothing.
                if (_rwMaxCountDic[connectionMethod] > 0 && _mixedRwCount > 0)
                {
                    workObj.ExecutingResource = true;
                    _rwMaxCountDic[connectionMethod]--;
                    _mixedRwCount--;
                    return true;
                }
            }

            return false;
        }



        public void ReleaseExecutingResource(IWorkObject workObj)
        {
            var workObject = workObj as ProxyWorkObject;
            if (workObject == null)
            {
                throw new CommonException(CommonErrorCode.SYSTEM_EXCEPTION, "Null work object found");
            }

            // The entry credited comes from ConnectionType at release time, so it matches the
            // debited entry only if that type is unchanged since the get.
            var connectionMethod = GetConnectionType(workObject);
            lock (_criticalSection)
            {
                if (workObj.ExecutingResource)
                {
                    _rwMaxCountDic[connectionMethod]++;
                    _mixedRwCount++;
                    workObj.ExecutingResource = false;
                }
            }
        }



        public bool HasFreeResourcesForJobPolling()
        {
            lock (_criticalSection)
            {
                // Logs on every call, whether or not a slot is free.
                this._logger.Loging(string.Format("Current available work items: {0}/{1}", _maxActiveWorkItemCount, _definedMaxWorkItems), LogLevel.Information);
                if (_maxActiveWorkItemCount > 0)
                {
                    return true;
                }
            }

            return false;
        }

        private ConnectionMethod GetConnectionType(ProxyWorkObject wi)
        {
            var connectionMethod = wi.ConnectionType;
            // The combined Wired|Edrss value has no key of its own and shares the Wired limit.
            if (connectionMethod == (ConnectionMethod.Wired | ConnectionMethod.Edrss))
            {
                connectionMethod = ConnectionMethod.Wired;
            }
            // Items carry more ways to reach a radio than the table has limits for: the OTAP ones
            // count against the wireless limit, the others (DOCK, WiFi, Bluetooth, offline, ...)
            // against the wired one.
            if (!_rwMaxCountDic.ContainsKey(connectionMethod))
            {
                // Any other unmapped value with either OTAP bit set counts as Wireless, even if
                // other bits are set; all remaining unmapped values count as Wired.
                connectionMethod = (connectionMethod & (ConnectionMethod.APCO25_OTAP | ConnectionMethod.IP_SITE_OTAP)) != 0
                    ? ConnectionMethod.Wireless : ConnectionMethod.Wired;
            }

            return connectionMethod;
        }
    }
}
