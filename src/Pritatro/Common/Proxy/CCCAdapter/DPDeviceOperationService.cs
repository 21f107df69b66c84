/*
 * Wraps one device session, opened through a device-operation object from DeviceServiceManager,
 * and sends reads, writes, firmware updates, password resets and FWDL setup through it. The
 * constructor opens the session with retries unless the operation is WRITE_ZONE_CHANNEL. Each
 * session-bound operation first calls CorrectSessionOpType, which closes and reopens the session
 * when the requested RadioOperation differs from the current one. The pending-deploy flag is
 * shared state: callers set it per operation, failures force it to true through HandleException,
 * and Dispose hands it to CloseSession. Dispose closes only a session that actually opened, and
 * RecreateSession relies on that before reopening.
 */
using System;
using System.Globalization;
using System.Threading;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.Communication.Service;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.ResourceRepository;

namespace Pritatro.Common.Proxy.CCCAdapter
{
    public class DPDeviceOperationService : IDeviceOperationService, IDisposable
    {
        /// <summary>
        /// Pause after a failed attempt while attempts remain, in OpenSessionWithRetry and both
        /// read loops; with 3 tries, at most two 5-second waits happen before the last failure is
        /// thrown.
        /// </summary>
        private const int RetryInterval = 5000;  //5s
        private const int ReOpSessionInterval = 2000; //sleep 2s before re-open site connection

        private readonly DeviceServiceManager _deviceServiceManager;

        /// <summary>
        /// Not readonly because Dispose clears it and RecreateSession replaces it with a fresh
        /// instance from the manager.
        /// </summary>
        private IDeviceOperation _devOp;

        private readonly ICommonLog _logger;

        DeviceInfo _devInfo;
        IOperationServiceEvent _evtHandler;
        RadioOperation _opType;

        /// <summary>
        /// Set only after OpenSession returns; Dispose calls CloseSession only while this is true,
        /// so a service whose session never opened closes nothing.
        /// </summary>
        bool _Inited;
        /// <summary>
        /// Value handed to CloseSession on Dispose; operations overwrite it with their argument,
        /// and RollbackDeviceChange and HandleException force it to true.
        /// </summary>
        bool _pendingDeploy;

        /// <summary>
        /// Attempt count for OpenSessionWithRetry; zero or less means no attempt and no error,
        /// leaving the session unopened.
        /// </summary>
        int _tryTimes;

        //Construct function
        //the constructor only can be called by DPO
        //if need any parameter, please add into DPo
        internal DPDeviceOperationService(DeviceInfo devInfo, IOperationServiceEvent opEvtHandler,
            RadioOperation opType, int tryTimes, SessionParameter para, bool pendingDeploy,
            DeviceServiceManager deviceServiceManager, ICommonLog logger)
        {
            _devInfo = devInfo;
            _evtHandler = opEvtHandler;
            _opType = opType;
            _pendingDeploy = pendingDeploy;
            _Inited = false;
            _tryTimes = tryTimes;
            _deviceServiceManager = deviceServiceManager;
            // Must be obtained before OpenSessionWithRetry, which calls through it.
            _devOp = _deviceServiceManager.GetDeviceOperationService(opEvtHandler);
            _logger = logger;

            // For WRITE_ZONE_CHANNEL no session is opened here; a later call passing a different
            // RadioOperation opens one through CorrectSessionOpType and RecreateSession.
            if (opType != RadioOperation.WRITE_ZONE_CHANNEL) //Open session will moved to where it is needed for ZC.
            {
                OpenSessionWithRetry(para);
            }
        }

        /// <summary>
        /// Dispose(false) closes nothing, since the session is closed only when disposing is true.
        /// </summary>
        ~DPDeviceOperationService()
        {
            // Managed members are not touched here, as they may already be finalized.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The finally block clears _Inited and _devOp even when CloseSession throws, so a
            // repeated Dispose is a no-op; the close error is logged and rethrown.
            if (disposing && (null != _devOp) && (_Inited))
            {
                try
                {
                    _devOp.CloseSession(_devInfo, _pendingDeploy);
                }
                catch (Exception ex)
                {
                    _logger.Loging("Closing Session: " + ex.Message, LogLevel.Error);
                    throw;
                }
                finally
                {
                    _Inited = false;
                    _devOp = null;
                }
            }
        }

        public void RollbackDeviceChange()
        {
            // Takes effect at the next Dispose, unless a later operation call overwrites it with
            // its own pendingDeploy argument.
            _pendingDeploy = true;
        }

        public RadioOperation RadioOperation
        {
            get { return _opType; }
        }

        /// <summary>
        /// The counter is decremented before each attempt. On success the new session ID is stored
        /// in the connection info and the loop breaks. A CommonException sleeps and retries while
        /// attempts remain; the last one is rethrown, with OP_DEVICE_NOT_CONNECTED mapped to
        /// OP_DEVICE_LOST and the original kept as inner. Any other exception type escapes at once
        /// without retry. Example: with 2 tries, attempt 1 fails (count 1, sleep 5s), attempt 2
        /// fails (count 0), so it throws.
        /// </summary>
        protected void OpenSessionWithRetry(SessionParameter sessionPara)
        {
            var tempCnt = _tryTimes;
            while (tempCnt > 0)
            {
                try
                {
                    _logger.Loging("OpenSessionWithRetry: " + tempCnt, LogLevel.Debug);
                    _logger.Loging("Session Parameters: " + sessionPara.PreviousSessionID, LogLevel.Debug);
                    tempCnt--;
                    _devInfo.ConnectionInfo.SessionID = _devOp.OpenSession(_devInfo, _opType, sessionPara, false);
                    _Inited = true;
                }
                catch (CommonException ex)
                {
                    if (tempCnt > 0)
                    {
                        Thread.Sleep(RetryInterval);
                    }
                    else
                    {
                        var message = string.Format(CultureInfo.InvariantCulture,
                            "Failed to open session to device, number: {0}", _devInfo.SerialNumber);
                        if (ex.ErrorCode == CommonErrorCode.OP_DEVICE_NOT_CONNECTED)
                        {
                            throw new CommonException(CommonErrorCode.OP_DEVICE_LOST, message, ex);
                        }

                        throw;
                    }

                    // Skips the break so the loop makes another attempt.
                    continue;
                }
                break;
            }
        }

        protected void CorrectSessionOpType(RadioOperation opType)
        {
            // Same type: nothing happens. Different type: a full close and reopen, which takes at
            // least ReOpSessionInterval.
            if (_opType != opType)
            {
                // The reopen of RecreateSession, with the pending-deploy flag left as it is.
                RecreateSession(opType, _pendingDeploy);
            }
        }

        //Get session ID in string
        public string GetSessionID()
        {
            // Holds the ID stored by the last successful OpenSession.
            return _devInfo.ConnectionInfo.SessionID.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// tryTimes counts attempts. Each CommonException is retried after RetryInterval, and the
        /// last one is rethrown with the same error code and a new message, without the original as
        /// inner. Any other exception fails at once as COM_CALL_DEVICE_OP_FAILD. With tryTimes zero
        /// or less the device is not called and null is returned.
        /// </summary>
        public ExtendedDeviceInfo ReadExtendedDeviceInfoWithRetry(int tryTimes, RadioOperation opType)
        {
            ExtendedDeviceInfo devInfo = null;
            CorrectSessionOpType(opType);

            while (tryTimes > 0)
            {
                string message;
                try
                {
                    _logger.Loging("ReadExtendedDeviceInfo: ReadExtendedDeviceInfoWithRetry: " + tryTimes, LogLevel.Debug);
                    devInfo = _devOp.ReadExtendedDeviceInfo(_devInfo);
                }
                catch (CommonException ex)
                {
                    tryTimes--;
                    if (tryTimes > 0)
                    {
                        Thread.Sleep(RetryInterval);
                    }
                    else
                    {
                        message = string.Format(CultureInfo.InvariantCulture,
                            "Failed to read extended information of device, seiral number: {0}, error code: {1}",
                            _devInfo.SerialNumber, ex.ErrorCode);
                        throw new CommonException(ex.ErrorCode, message);
                    }
                    continue;
                }
                catch (Exception ex)
                {
                    message = string.Format(CultureInfo.InvariantCulture,
                        "Failed to read extended information of device, seiral number: {0}, error: {1}",
                        _devInfo.SerialNumber, ex);
                    throw new CommonException(CommonErrorCode.COM_CALL_DEVICE_OP_FAILD, message);
                }
                break;
            }
            return devInfo;
        }

        /// <summary>
        /// Same retry and error pattern as ReadExtendedDeviceInfoWithRetry, with the message taken
        /// from a resource string; tryTimes zero or less returns null.
        /// </summary>
        public DeviceInfo ReadDeviceInfoWithRetry(int tryTimes, RadioOperation opType)
        {
            DeviceInfo devInfo = null;
            CorrectSessionOpType(opType);

            while (tryTimes > 0)
            {
                string message;
                try
                {
                    _logger.Loging("ReadDeviceInfo: ReadDeviceInfoWithRetry: " + tryTimes, LogLevel.Debug);
                    devInfo = _devOp.ReadDeviceInfo(_devInfo);
                }
                catch (CommonException ex)
                {
                    tryTimes--;
                    if (tryTimes > 0)
                    {
                        Thread.Sleep(RetryInterval);
                    }
                    else
                    {
                        message = string.Format(CultureInfo.InvariantCulture, Resources.DP_Failed_To_Read_Device_Info,
                            _devInfo.SerialNumber, ex.ErrorCode);
                        throw new CommonException(ex.ErrorCode, message);
                    }
                    continue;
                }
                catch (Exception ex)
                {
                    message = string.Format(CultureInfo.InvariantCulture, Resources.DP_Failed_To_Read_Device_Info,
                        _devInfo.SerialNumber, ex);
                    throw new CommonException(CommonErrorCode.COM_CALL_DEVICE_OP_FAILD, message);
                }
                break;
            }
            return devInfo;
        }

        //This interface is for Re-open session after whole-radio configuration
        public void RecreateSession(RadioOperation operation, bool pendingDeploy)
        {
            // Closes the current session if it is open; the old session ID stays in ConnectionInfo
            // and is passed below as the previous session ID.
            Dispose();
            Thread.Sleep(ReOpSessionInterval);
            _devOp = _deviceServiceManager.GetDeviceOperationService(_evtHandler);
            // The type is switched before opening because OpenSessionWithRetry opens with _opType;
            // on failure it is restored, though the new _devOp stays in place with no session
            // open.
            var previousOpType = _opType;
            _opType = operation;
            try
            {
                OpenSessionWithRetry(new SessionParameter(_devInfo.ConnectionInfo.SessionID));
            }
            catch
            {
                _opType = previousOpType;
                throw;
            }
            // Applied only after the reopen succeeds.
            _pendingDeploy = pendingDeploy;
        }

        /// <summary>
        /// CorrectSessionOpType sits inside the try, so a failed reopen is wrapped too. Any failure
        /// forces pending-deploy to true. A CommonException keeps its code, with the serial number
        /// and the original message in the text; other exceptions become COM_UNKNOW_ERROR. No inner
        /// exception is attached.
        /// </summary>
        public PbaObject ReadDevice(PbaObject pba, RadioOperation opType, bool pendingDeploy)
        {
            try
            {
                CorrectSessionOpType(opType);
                _pendingDeploy = pendingDeploy;
                return _devOp.ReadDevice(_devInfo, pba);
            }
            catch (CommonException ex)
            {
                var message = string.Format(CultureInfo.InvariantCulture,
                    "Failed to read device, number: {0} - {1}", _devInfo.SerialNumber, ex.Message);
                HandleException();
                throw new CommonException(ex.ErrorCode, message);
            }
            catch (Exception)
            {
                string message = string.Format(CultureInfo.InvariantCulture, "Failed to read device, number: {0}",
                    _devInfo.SerialNumber);
                HandleException();
                throw new CommonException(CommonErrorCode.COM_UNKNOW_ERROR, message);
            }
        }

        /// <summary>
        /// Same flow as ReadDevice; userDefersAllowed is passed through unchanged, and
        /// non-CommonException failures become CMNT_WRITE_FAILED.
        /// </summary>
        public PbaObject WriteDevice(PbaObject pba, RadioOperation opType, bool pendingDeploy, int? userDefersAllowed = null)
        {
            try
            {
                CorrectSessionOpType(opType);
                _pendingDeploy = pendingDeploy;
                return _devOp.WriteDevice(_devInfo, pba, userDefersAllowed);
            }
            catch (CommonException ex)
            {
                var message = string.Format(CultureInfo.InvariantCulture, "Failed to write device, number: {0} - {1}",
                    _devInfo.SerialNumber, ex.Message);
                HandleException();
                throw new CommonException(ex.ErrorCode, message);
            }
            catch (Exception)
            {
                string message = string.Format(CultureInfo.InvariantCulture, "Failed to write device, number: {0}",
                    _devInfo.SerialNumber);
                HandleException();
                throw new CommonException(CommonErrorCode.CMNT_WRITE_FAILED, message);
            }
        }

        /// <summary>
        /// Error mapping: CMNT_NOT_FIND_KEY becomes CMNT_WRITE_FAILED, OP_USER_DEFERS_NOT_ALLOWED
        /// is rethrown as is with its own message, and other codes are rewrapped with the serial
        /// number. Pending-deploy is set to true before any of these.
        /// </summary>
        public void UpdateFw(PbaObject pba, RadioOperation opType, bool pendingDeploy, int? userDefersAllowed = null)
        {
            try
            {
                CorrectSessionOpType(opType);
                _pendingDeploy = pendingDeploy;
                _devOp.UpdateDevice(_devInfo, pba, userDefersAllowed);
            }
            catch (CommonException ex)
            {
                var message = string.Format(CultureInfo.InvariantCulture, "Failed to upgrade device, number: {0} - {1}",
                    _devInfo.SerialNumber, ex.Message);
                HandleException();
                if (ex.ErrorCode == CommonErrorCode.CMNT_NOT_FIND_KEY)
                {
                    throw new CommonException(CommonErrorCode.CMNT_WRITE_FAILED, message);
                }

                if (ex.ErrorCode == CommonErrorCode.OP_USER_DEFERS_NOT_ALLOWED)
                {
                    throw;
                }

                throw new CommonException(ex.ErrorCode, message);
            }
            catch (Exception)
            {
                string message = string.Format(CultureInfo.InvariantCulture, "Failed to upgrade device, number: {0}",
                    _devInfo.SerialNumber);
                HandleException();
                throw new CommonException(CommonErrorCode.CMNT_WRITE_FAILED, message);
            }
        }

        /// <summary>
        /// Always uses the DK_RESET_PASSWORD session type and clears pending-deploy. A false result
        /// raises DK_RESET_FAIL_WITHOUT_TOKEN, which the CommonException handler below catches and
        /// rewraps under the same code with the resource message. Only the general-exception path
        /// keeps the original as inner.
        /// </summary>
        public void ResetPassword(byte[] resetBytes)
        {
            try
            {
                CorrectSessionOpType(RadioOperation.DK_RESET_PASSWORD);
                _pendingDeploy = false;
                if (!_devOp.ResetPassword(_devInfo, resetBytes))
                {
                    throw new CommonException(CommonErrorCode.DK_RESET_FAIL_WITHOUT_TOKEN);
                }
            }
            catch (CommonException ex)
            {
                var message = string.Format(CultureInfo.InvariantCulture, Resources.ResetPassword_Failed_With_Message,
                    _devInfo.SerialNumber, ex.Message);
                HandleException();
                if (ex.ErrorCode == CommonErrorCode.CMNT_NOT_FIND_KEY)
                {
                    throw new CommonException(CommonErrorCode.DK_RESET_FAIL, message);
                }
                throw new CommonException(ex.ErrorCode, message);
            }
            catch (Exception ex)
            {
                string message = string.Format(CultureInfo.InvariantCulture, Resources.ResetPassword_Failed_Without_Message,
                    _devInfo.SerialNumber);
                HandleException();
                throw new CommonException(CommonErrorCode.DK_RESET_FAIL, message, ex);
            }
        }

        public bool ResetApDevice()
        {
            // Calls the device with no session-type correction or exception wrapping, so failures
            // surface as the device operation throws them.
            return _devOp.APRadioReset(_devInfo) == true;
        }

        public bool SetDeviceForFWDL(RadioOperation opType, UInt16 talkgroup, string fwVersion)
        {
            // Outside the try, so a failed reopen propagates unwrapped; only SetFWDLConfig
            // failures become COM_CALL_DEVICE_OP_FAILD, and pending-deploy is left as it is.
            CorrectSessionOpType(opType);

            try
            {
                _logger.Loging("SetDeviceForFWDL: SetFWDLConfig: ", LogLevel.Debug);
                return _devOp.SetFWDLConfig(_devInfo, talkgroup, fwVersion);
            }
            catch (Exception ex)
            {
                string message = string.Format(CultureInfo.InvariantCulture,
                    "Failed to set TG and version for FWDL on device, serial number: {0}, error: {1}",
                    _devInfo.SerialNumber, ex);
                throw new CommonException(CommonErrorCode.COM_CALL_DEVICE_OP_FAILD, message);
            }
        }

        /// <summary>
        /// Called in every operation catch block before the new exception is thrown.
        /// </summary>
        void HandleException()
        {
            //Once Exception happened, the committing change shall rollback
            _pendingDeploy = true;
        }
    }
}
