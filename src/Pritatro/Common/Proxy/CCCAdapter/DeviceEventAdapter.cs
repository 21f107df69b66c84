/*
 * Turns discovery callbacks (connect, lost, switch-over) into CCCDeviceEventArgs and sends each
 * two ways: to the registered ICCCDeviceEventHandler unless that device and event pair is on hold,
 * and to an AutoResetEvent registered for the same pair, so a thread in WaitOne wakes.
 * DeviceEvtComparer matches keys by event type plus serial number, and the serial number is
 * rewritten through GetUnicodeSerialNumber before matching. Each dictionary is guarded by a lock
 * on itself. Callers register a pair before WaitOne and remove it afterwards; hold and release are
 * paired the same way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.Threading;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Service;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.Proxy.CCCAdapter
{
    /// <summary>
    /// WCF callbacks are not marshalled to the synchronization context and can run on pool threads,
    /// so the dictionaries are locked.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    internal class DeviceEventAdapter : IDiscoveryServiceEvent
    {
        readonly DPDeviceService _dpDeviceService;
        ICCCDeviceEventHandler CCCEventHandler;
        /// <summary>
        /// Only key presence matters; the value is always 0.
        /// </summary>
        Dictionary<CCCDeviceEventArgs, int> _holdDeviceEventDic;
        Dictionary<CCCDeviceEventArgs, AutoResetEvent> _specifiedDeviceEventDic;

        //Construct function
        public DeviceEventAdapter(ICCCDeviceEventHandler evtHandler, DPDeviceService dpDeviceService)
        {
            CCCEventHandler = evtHandler;
            _holdDeviceEventDic = new Dictionary<CCCDeviceEventArgs, int>(new DeviceEvtComparer());
            _specifiedDeviceEventDic = new Dictionary<CCCDeviceEventArgs, AutoResetEvent>(new DeviceEvtComparer());
            _dpDeviceService = dpDeviceService;
        }

        void RespondToEvent(CCCDeviceEventArgs evtArgs)
        {
            // The serial number is rewritten in place before lookup, so pairs registered with the
            // converted serial match.
            evtArgs.DevInfo.SerialNumber = _dpDeviceService.GetUnicodeSerialNumber(evtArgs.DevInfo);
            lock (_holdDeviceEventDic)
            {
                if (CCCEventHandler != null && !_holdDeviceEventDic.ContainsKey(evtArgs))
                {
                    // only trigger device event handler when the event will not be released by CBD module
                    CCCEventHandler.OnDeviceEvent(evtArgs);
                }
            }

            lock (_specifiedDeviceEventDic)
            {
                //trigger the specified event
                if (_specifiedDeviceEventDic.ContainsKey(evtArgs))
                {
                    // If nobody is waiting, the AutoResetEvent stays signaled until the next wait,
                    // so an event arriving between registration and WaitOne is not lost.
                    _specifiedDeviceEventDic[evtArgs].Set();
                }
            }
        }

        //Notify device connected event
        public void OnDeviceConnected(DeviceEventArgs args)
        {
            var evtArgs = new CCCDeviceEventArgs(CCCDeviceEventType.DEV_ATTACH, args.DeviceInfo);
            RespondToEvent(evtArgs);
        }

        //Notify device lost event
        public void OnDeviceLost(DeviceEventArgs args)
        {
            var evtArgs = new CCCDeviceEventArgs(CCCDeviceEventType.DEV_DETACH, args.DeviceInfo);
            RespondToEvent(evtArgs);
        }

        public void AddSpecifiedDeviceEvent(CCCDeviceEventArgs evtArgs, AutoResetEvent resetEvent)
        {
            lock (_specifiedDeviceEventDic)
            {
                // Throws ArgumentException if the same type and serial pair is already registered.
                _specifiedDeviceEventDic.Add(evtArgs, resetEvent);
            }
        }

        /// <summary>
        /// The lookup runs under the lock, but the wait runs outside it so RespondToEvent can still
        /// signal. An unregistered pair throws CMNT_NOT_FIND_KEY, and a timeout returns false.
        /// </summary>
        public bool WaitOne(CCCDeviceEventArgs evtArgs, int timeOut)
        {
            AutoResetEvent evt = null;
            lock (_specifiedDeviceEventDic)
            {
                if (!_specifiedDeviceEventDic.ContainsKey(evtArgs))
                {
                    string msg = string.Format(CultureInfo.InvariantCulture,
                        "Cannot find device event, device: {0}, event: {1}",
                        evtArgs.DevInfo.SerialNumber, evtArgs.EvtType);
                    throw new CommonException(CommonErrorCode.CMNT_NOT_FIND_KEY, msg);
                }
                evt = _specifiedDeviceEventDic[evtArgs];
            }
            return evt.WaitOne(timeOut);
        }

        public void RemoveSpecifiedDeviceEvent(CCCDeviceEventArgs evtArgs)
        {
            lock (_specifiedDeviceEventDic)
            {
                if (_specifiedDeviceEventDic.ContainsKey(evtArgs))
                {
                    // The AutoResetEvent is not disposed here; removing an absent pair does
                    // nothing.
                    _specifiedDeviceEventDic.Remove(evtArgs);
                }
            }
        }

        public void HoldEventHandlerForDevice(CCCDeviceEventArgs evtArgs)
        {
            lock (_holdDeviceEventDic)
            {
                // Throws if the pair is already held; there is no counting, so one release ends
                // the hold.
                _holdDeviceEventDic.Add(evtArgs, 0);
            }
        }

        public void ReleaseEventHandlerForDevice(CCCDeviceEventArgs evtArgs)
        {
            lock (_holdDeviceEventDic)
            {
                // Removing a pair that is not held returns false without throwing.
                _holdDeviceEventDic.Remove(evtArgs);
            }
        }

        //Notify Device Switch Over Event
        public void OnDeviceSwitchOver(SwitchOverEventArgs args)
        {
            var evtArgs = new CCCDeviceEventArgs(CCCDeviceEventType.DEV_SWITCH_OVER, args.DeviceInfo);
            RespondToEvent(evtArgs);
        }
    }

    /// <summary>
    /// Two args are equal when the event types match and either both DevInfo are null or both
    /// serial numbers are equal by ordinal string comparison. A null arg never equals anything, not
    /// even another null.
    /// </summary>
    class DeviceEvtComparer : IEqualityComparer<CCCDeviceEventArgs>
    {
        public bool Equals(CCCDeviceEventArgs x, CCCDeviceEventArgs y)
        {
            bool result = false;
            if ((null == x) || (null == y))
            {
                return false;
            }

            if (x.EvtType == y.EvtType)
            {
                if ((null == x.DevInfo) && (null == y.DevInfo))
                {
                    result = true;
                }
                if ((null != x.DevInfo) && (null != y.DevInfo) && x.DevInfo.SerialNumber.Equals(y.DevInfo.SerialNumber))
                {
                    result = true;
                }
            }
            return result;
        }

        public int GetHashCode(CCCDeviceEventArgs obj)
        {
            string hashStr = string.Empty;
            if (null != obj.DevInfo)
            {
                // Equal args build the same string, so their hashes match; for example, serial
                // "ABC" with DEV_ATTACH hashes "ABC|DEV_ATTACH".
                hashStr = obj.DevInfo.SerialNumber + "|" + obj.EvtType.ToString();
            }
            else
            {
                hashStr = string.Format(CultureInfo.InvariantCulture, "EventType|{0}", obj.EvtType);
            }

            return hashStr.GetHashCode();
        }
    }
}
