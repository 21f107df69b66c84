/*
 * Wraps one work item's device session so a job processor can read and write the radio through
 * IDeviceOperationService while keeping the work object up to date. WriteRadio and ReadRadio use
 * workObj.DevInfo for log and error texts, so it must already be set, for instance by
 * ReadExtendedInfo. Both transfer methods replace workObj.Pba with what the service returns and
 * turn failures into a CommonException whose message names the device's serial number.
 */
using System;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.Proxy;
using Pritatro.Common.Proxy.Model;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.RMServer;
using Pritatro.Executor.CommonUtility;
using Pritatro.Common.CustomException;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.UIController;
using System.Globalization;

namespace Pritatro.Common.ProxyCore.Processor.JobExecutionProcessor
{
    public class DeviceAccessor
    {
        private ProxyWorkObject workObj;
        private IDeviceOperationService opService;
        /// <summary>
        /// Passed unchanged to ReadExtendedDeviceInfoWithRetry; the read and write paths do not use
        /// it.
        /// </summary>
        int retryTimes;
        private readonly GUIManager _guiManager;
        private readonly ICommonLog _logger;
        internal DeviceAccessor(ProxyWorkObject _workObj, IDeviceOperationService _opService, int _tryTimes, GUIManager guiManager, ICommonLog logger)
        {
            workObj = _workObj;
            opService = _opService;
            retryTimes = _tryTimes;
            this._guiManager = guiManager;
            this._logger = logger;
        }

        /// <summary>
        /// Passes straight through to the service, so any exception reaches the caller unchanged.
        /// </summary>
        public void ForceRecreateSession(RadioOperation operation, bool pendingDeploy)
        {
            opService.RecreateSession(operation,pendingDeploy);
        }

        public void ReadExtendedInfo()
        {
            // Guid.Parse throws FormatException when WorkID is not a GUID string, and it does so
            // before the device is touched.
            _guiManager.UpdateGUIItemsStatus(Guid.Parse(workObj.WorkID.WorkID), GuiStatusInfo.GuiState.retrivingBasicInfo, workObj.ConnectionType);
            // The cast expects the service to return a DeviceInfo; any other type throws
            // InvalidCastException.
            workObj.DevInfo = (DeviceInfo)(opService.ReadExtendedDeviceInfoWithRetry(retryTimes,opService.RadioOperation));
        }

        public void WriteRadio(ProxyWorkObject.TaskContent task, RadioOperation opType,bool pendingDeploy)
        {
            string errorInfo = string.Empty;
            try
            {
                _logger.Loging(string.Format("Start writing device : {0}",workObj.DevInfo.SerialNumber),LogLevel.WARNING_DETAIL);
                //do the writing
                workObj.Pba = opService.WriteDevice(workObj.Pba, opType, pendingDeploy,workObj.JobSummary?.UserDefersAllowed);
                // Reached only after WriteDevice has returned, so the session ID is stored only
                // for a completed write. An identical-image result arrives as an exception and
                // skips this step.
                _logger.Loging(string.Format("Writing device : {0} is successful",workObj.DevInfo.SerialNumber), LogLevel.WARNING_DETAIL);
                //Get and save the session ID
                workObj.AdditionInfoList[AddtionsInfoConstKey.SessionID] = opService.GetSessionID();
            }
            catch (CommonException cex)
            {
                // An identical image counts as success: the flag is set on workObj.Task, nothing
                // is rethrown, and Pba and the session ID keep their earlier values.
                if (cex.ErrorCode == CommonErrorCode.WRITE_RADIO_IDENTICAL)
                {
                    //Identical, no need to re-throw exception
                    workObj.Task.IsIdentical = true;
                }
                else
                {
                    errorInfo = string.Format(CultureInfo.InvariantCulture, "Write radio failed, serial number: {0}",
                        workObj.DevInfo.SerialNumber);
                    // Keeps the device's error code but replaces the message with one naming the
                    // serial number. This throw leaves the method, because the sibling catch
                    // (Exception) below does not catch exceptions thrown from another handler.
                    throw new CommonException(cex.ErrorCode, errorInfo);
                }
            }
            catch (Exception)
            {
                errorInfo = string.Format(CultureInfo.InvariantCulture, "Write radio failed for device, number: {0}",
                    workObj.DevInfo.SerialNumber);
                // Any exception that is not a CommonException, including one raised while logging,
                // is reported under the generic WRITE_RADIO_FAILED code.
                throw new CommonException(CommonErrorCode.WRITE_RADIO_FAILED, errorInfo);
            }
        }

        public void ReadRadio(ProxyWorkObject.TaskContent task, RadioOperation opType, bool pendingDeploy)
        {
            try
            {
                _logger.Loging(("Start reading device: " + workObj.DevInfo.SerialNumber), LogLevel.WARNING_DETAIL);
                workObj.Pba = opService.ReadDevice(workObj.Pba, opType, pendingDeploy);
                _logger.Loging(("Reading device: " + workObj.DevInfo.SerialNumber + " is successful"), LogLevel.WARNING_DETAIL);

                // Only AP devices connected over USB are reset after a successful read, and a
                // failure during the reset is reported by the handlers below as a read failure.
                if (workObj.DevInfo is AmpDeviceInfo && workObj.ConnectionType == ConnectionMethod.USB)
                {
                    _logger.Loging(("Start AP Radio resetting: " + workObj.DevInfo.SerialNumber), LogLevel.WARNING_DETAIL);
                    opService.ResetApDevice();
                    _logger.Loging(("AP Radio resetting: " + workObj.DevInfo.SerialNumber + " is successful"), LogLevel.WARNING_DETAIL);
                }
            }
            catch (CommonException cex)
            {
                string errorInfo = string.Format(CultureInfo.InvariantCulture, "Read radio failed for device, number: {0}",
                    workObj.DevInfo.SerialNumber);
                // Unlike WriteRadio, no error code is exempt here: every CommonException is
                // rethrown with its code and a message naming the serial number.
                throw new CommonException(cex.ErrorCode,errorInfo);
            }
            catch (Exception)
            {
                string errorInfo = string.Format(CultureInfo.InvariantCulture, "Read radio failed for device, number: {0}",
                    workObj.DevInfo.SerialNumber);
                // Every other exception becomes READ_RADIO_FAILED.
                throw new CommonException(CommonErrorCode.READ_RADIO_FAILED,errorInfo);
            }
        }
    }
}
