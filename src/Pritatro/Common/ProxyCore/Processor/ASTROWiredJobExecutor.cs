/*
 * Executor for ASTRO jobs run over a wired connection. The constructor registers, for each
 * supported task type, the radio operation with its pending-deploy flag and the method that
 * performs the task. Device details are read through CCC. Session setup hashes the communication
 * password when the link supports TLS-PSK. After sending data to the radio, the write and upgrade
 * handlers update the versions recorded on the work object.
 */
using System;
using System.Collections.Generic;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.CommonLog;
using Pritatro.Common.ProxyCore.Service;
using CommonUtility;
using Pritatro.CommonCPS.Server;
using Pritatro.Common.UIController;

namespace Pritatro.Common.ProxyCore.Processor
{
  using CommonDBConstants = Pritatro.CommonCPS.Server.CommonDBConstants;
  internal class ASTROWiredJobExecutor : ASTROJobExecutor
  {
    public override CommonDBConstants.ConnectionMethod DPConnectionMethod => CommonDBConstants.ConnectionMethod.Wired;

    public ASTROWiredJobExecutor(
      IDPJobService jobService,
      IDeviceService devService,
      IWorkObject workObj,
      OfflineJobsManager offlineJobsManager,
      GUIManager guiManager,
      ICommonLog logger)
      : base(jobService, devService, workObj, offlineJobsManager, guiManager, logger)
    {
      // Read is registered with pendingDeploy false; write, upgrade and password reset are
      // registered with true.
      this.AddOperationParameters(TaskOpType.Read, new DeviceOperationParameters(RadioOperation.CodeRead, false));
      this.AddOperationParameters(TaskOpType.Write, new DeviceOperationParameters(RadioOperation.CodeWrite, true));
      this.AddOperationParameters(TaskOpType.Upgrade, new DeviceOperationParameters(RadioOperation.UpgradeFirmware, true));
      this.AddOperationParameters(TaskOpType.ResetPassword, new DeviceOperationParameters(RadioOperation.ResetPassword, true));
      // DoReadTask is inherited, since this class overrides only the write, upgrade and reset
      // handlers.
      this.AddTaskHandler(TaskOpType.Read, new TaskHandler(this.DoReadTask));
      this.AddTaskHandler(TaskOpType.Write, new TaskHandler(this.DoWriteTask));
      this.AddTaskHandler(TaskOpType.Upgrade, new TaskHandler(this.DoUpgradeTask));
      this.AddTaskHandler(TaskOpType.ResetPassword, new TaskHandler(this.DoResetPasswordTask));
    }

    /// <summary>
    /// Wired device details always come from CCC rather than being built from the work object.
    /// </summary>
    protected override DeviceInfo GetDeviceInfo(ProxyWorkObject workObj) => this.GetDeviceInfoFromCCC(workObj);

    protected override void DoUpgradeTask(
      ProxyWorkObject workObj,
      IDeviceOperationService opService,
      ProxyWorkObject.TaskContent task)
    {
      // The item is shown as upgrading in the GUI before UpdateFw runs.
      this.GuiManager.UpdateGUIItemsStatus(Guid.Parse(workObj.WorkID.WorkID), Pritatro.Common.GuiWcfContract.GuiStatusInfo.GuiState.BEGIN_UPGRADING, workObj.ConnectionType, 0);
      opService.UpdateFw(workObj.Pba, RadioOperation.UpgradeFirmware, false, workObj.JobSummary?.UserDefersAllowed);
      // The operation service's session ID is stored in AdditionInfoList under SessionID.
      workObj.AdditionInfoList[AddtionsInfoConstKey.SessionID] = opService.GetSessionID();
      // Once the update has run, the Pba's image and validation lists are emptied and the device
      // takes the job's codeplug version.
      workObj.Pba.UpdateData.MemoryImages.Clear();
      workObj.Pba.ValidationFields.Clear();
      workObj.Pba.ValidationInfos.Clear();
      workObj.DevInfo.CodeplugVersion = workObj.JobSummary.CodeplugVersion;
    }

    protected override void DoResetPasswordTask(
      ProxyWorkObject workObj,
      IDeviceOperationService opService,
      ProxyWorkObject.TaskContent task)
    {
      this.GuiManager.UpdateGUIItemsStatus(Guid.Parse(workObj.WorkID.WorkID), Pritatro.Common.GuiWcfContract.GuiStatusInfo.GuiState.BEGIN_RESET_PASSWORD, workObj.ConnectionType, 0);
      opService.ResetPassword(workObj.PasswordResetFileContent);
      workObj.AdditionInfoList[AddtionsInfoConstKey.SessionID] = opService.GetSessionID();
    }

    /// <summary>
    /// Starts from the base parameters and changes only the PSK, and only when the device reports
    /// TLS-PSK support.
    /// </summary>
    protected override SessionParameter GetSessionParameter(
      ProxyWorkObject workObj)
    {
      SessionParameter sessionParameter = base.GetSessionParameter(workObj);
      if (!this.GetDeviceInfoFromCCC(workObj).ConnectionInfo.IsTlsPskCompatible)
        return sessionParameter;
      string communicationPassword = workObj.JobSummary.CommunicationPassword;
      // A null or empty password is passed through unchanged. Any other password is replaced by
      // TlsPskHashManager.Hash with the fixed arguments 4000 and 16 before it is used as the PSK.
      sessionParameter.Psk = string.IsNullOrEmpty(communicationPassword) ? communicationPassword : TlsPskHashManager.Hash(communicationPassword, 4000, 16);
      return sessionParameter;
    }

    protected override void DoWriteTask(
      ProxyWorkObject workObj,
      IDeviceOperationService opService,
      ProxyWorkObject.TaskContent task)
    {
      this.GuiManager.UpdateGUIItemsStatus(Guid.Parse(workObj.WorkID.WorkID), Pritatro.Common.GuiWcfContract.GuiStatusInfo.GuiState.BEGIN_UPGRADING, workObj.ConnectionType, 0);
      // Drops each validation field whose BypassValidateWiredJob is JobValidatePass. After a
      // removal the index steps back one, so the element that shifted into that slot is also
      // checked. With flags [pass, pass, fail], index 0 is removed twice and only the fail entry
      // remains.
      for (int index = 0; index < workObj.Pba.ValidationFields.Count; ++index)
      {
        if (workObj.Pba.ValidationFields[index].BypassValidateWiredJob == ValidateCode.JobValidatePass)
        {
          workObj.Pba.ValidationFields.Remove(workObj.Pba.ValidationFields[index]);
          --index;
        }
      }
      // The write goes through the device accessor using the task itself, not through opService.
      this._deviceAccessor.WriteRadio(task, RadioOperation.CodeWrite, false);
      // After the write, the device takes the job's codeplug version and the job records the
      // device's current software version as its firmware version.
      workObj.DevInfo.CodeplugVersion = workObj.JobSummary.CodeplugVersion;
      workObj.JobSummary.FirmwareVer = workObj.DevInfo.SoftwareVersion;
    }
  }
}
