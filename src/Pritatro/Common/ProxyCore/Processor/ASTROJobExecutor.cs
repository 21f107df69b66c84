/*
 * Shared base for the ASTRO executors that checks a job belongs to the connected radio before any
 * work starts. ValidateBasicInfo first compares the job's serial number with the device's Unicode
 * serial, then compares the model numbers. Each mismatch is logged at exception level and thrown
 * as a CommonException whose code names the mismatch. The wired and wireless executors derive from
 * this class and register their own task handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CustomException;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.CommonLog;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.CommonCPS.Server;

namespace Pritatro.Common.ProxyCore.Processor
{
  using CommonDBConstants = Pritatro.CommonCPS.Server.CommonDBConstants;
  internal abstract class ASTROJobExecutor : JobExecutor
  {
    public ASTROJobExecutor(
      IDPJobService jobService,
      IDeviceService devService,
      IWorkObject workObj,
      OfflineJobsManager offlineJobsManager,
      Pritatro.Common.UIController.GUIManager guiManager,
      ICommonLog logger)
      : base(jobService, devService, workObj, offlineJobsManager, guiManager, logger)
    {
    }

    /// <summary>
    /// The checks run in order and the first failure throws, so a serial mismatch is reported
    /// before the model number is looked at.
    /// </summary>
    protected override void ValidateBasicInfo(ProxyWorkObject workObj)
    {
      string str = string.Empty;
      // A WiFi job with the wrong serial gets its own code, EDeviceAndJobInfoMis. The comparison
      // is ordinal, so any difference in case or character counts as a mismatch.
      if (!string.Equals(workObj.JobSummary.SerialNumber, this._dpDevService.GetUnicodeSerialNumber(workObj.DevInfo), StringComparison.Ordinal) && workObj.ConnectionType == CommonDBConstants.ConnectionMethod.WiFi)
      {
        str = string.Format((IFormatProvider) CultureInfo.InvariantCulture, "WiFi Job: Serial number mismatch error. Serial number on WiFi job is: {0}; Serial number on connected device is: {1}", (object) workObj.JobSummary.SerialNumber, (object) this._dpDevService.GetUnicodeSerialNumber(workObj.DevInfo));
        this._logger.Loging(str, LogLevel.Exception);
        throw new CommonException(CommonErrorCode.EDeviceAndJobInfoMis, str);
      }
      // A serial mismatch on any other connection type reaches this check and throws
      // EDeviceSerialMismatch.
      if (!string.Equals(workObj.JobSummary.SerialNumber, this._dpDevService.GetUnicodeSerialNumber(workObj.DevInfo), StringComparison.Ordinal))
      {
        str = string.Format((IFormatProvider) CultureInfo.InvariantCulture, "Serial number mismatch error. Serial number on job is: {0}; Serial number on device is: {1}", (object) workObj.JobSummary.SerialNumber, (object) this._dpDevService.GetUnicodeSerialNumber(workObj.DevInfo));
        this._logger.Loging(str, LogLevel.Exception);
        throw new CommonException(CommonErrorCode.EDeviceSerialMismatch, str);
      }
      // The model check is skipped when the job carries no model number, or when every task only
      // reads. Otherwise an ordinal mismatch throws EDeviceModelNumberMismatch.
      if (string.IsNullOrEmpty(workObj.JobSummary.ModelNumber) || IsReadOperation(workObj) || string.Compare(workObj.JobSummary.ModelNumber, workObj.DevInfo.ModelNumber, StringComparison.Ordinal) == 0)
        return;
      str = string.Format((IFormatProvider) CultureInfo.InvariantCulture, "Model number mismatch error. Model number on job is: {0}; Model number on device is: {1}", (object) workObj.JobSummary.ModelNumber, (object) workObj.DevInfo.ModelNumber);
      this._logger.Loging(str, LogLevel.Exception);
      throw new CommonException(CommonErrorCode.EDeviceModelNumberMismatch, str);
    }

    /// <summary>
    /// Returns true only when no task is anything but Read, so an empty task list also gives true.
    /// A null item, task or list gives false, which keeps the model check in force for those.
    /// </summary>
    private static bool IsReadOperation(ProxyWorkObject item)
    {
      if (item != null && item.Task != null && item.Task.TasksList != null)
      {
        bool flag = true;
        using (List<ProxyWorkObject.TaskContent>.Enumerator enumerator = item.Task.TasksList.GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            if (enumerator.Current.TaskOpType != TaskOpType.Read)
            {
              flag = false;
              break;
            }
          }
        }
        return flag;
      }
      return false;
    }
  }
}
