/*
 * Executor for ASTRO jobs delivered over the air (OTAP). Before a session opens, it confirms the
 * radio is reachable: in online-device mode it re-checks presence on the network, and in every
 * case it pings the radio's IP address. Reads and writes go through the device accessor. Upgrades
 * branch on the OTAP connection type: they either call the operation service directly or hand a
 * programming job to GdsJobsQueue with copies of the device info, images and converted language
 * packs. GetDeviceInfo later reads that job's download progress back through CCC while the work
 * item is flagged in the queue.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AcpCryptoLib;
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonCore.Interface;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Communication.Pba;
using Pritatro.Common.CustomException;
using Pritatro.Common.CommonLog;
using Pritatro.Common.GuiWcfContract;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.FWDL;
using Pritatro.Common.ProxyCore.Service;
using Pritatro.CommonCPS.Server;
using Autofac;

namespace Pritatro.Common.ProxyCore.Processor
{
  using CommonDBConstants = Pritatro.CommonCPS.Server.CommonDBConstants;
  internal class ASTROWirelessJobExecutor : ASTROJobExecutor
  {
    /// <summary>
    /// Supplies the PN mode and PN name for the presence re-check; if it is null,
    /// ExecutingBeforeOpenSession fails.
    /// </summary>
    private readonly AppConfiguration _appConfiguration;

    public override CommonDBConstants.ConnectionMethod DPConnectionMethod => CommonDBConstants.ConnectionMethod.OTAP;

    /// <summary>
    /// Built once in the constructor from the work object; GetDeviceInfo builds a new instance on
    /// every call instead of using it.
    /// </summary>
    public DeviceInfo DevInfo { get; set; }

    public ASTROWirelessJobExecutor(
      IDPJobService jobService,
      IDeviceService devService,
      IWorkObject workObj,
      OfflineJobsManager offlineJobsManager,
      Pritatro.Common.UIController.GUIManager guiManager,
      AppConfiguration appConfiguration,
      ICommonLog logger)
      : base(jobService, devService, workObj, offlineJobsManager, guiManager, logger)
    {
      this._appConfiguration = appConfiguration;
      this._tryTimes = 1;
      this.DevInfo = this.GetASTRODeviceInfo((ProxyWorkObject) workObj);
      // Unlike the wired executor, no ResetPassword operation or handler is registered here.
      this.AddOperationParameters(TaskOpType.Read, new DeviceOperationParameters(RadioOperation.CodeRead, false));
      this.AddOperationParameters(TaskOpType.Write, new DeviceOperationParameters(RadioOperation.CodeWrite, true));
      this.AddOperationParameters(TaskOpType.Upgrade, new DeviceOperationParameters(RadioOperation.UpgradeFirmware, true));
      this.AddTaskHandler(TaskOpType.Read, new TaskHandler(this.DoReadTask));
      this.AddTaskHandler(TaskOpType.Write, new TaskHandler(this.DoWriteTask));
      this.AddTaskHandler(TaskOpType.Upgrade, new TaskHandler(this.DoUpgradeTask));
    }

    /// <summary>
    /// Builds ASTRO device info from the work object. If that work object is in
    /// GdsJobsQueue.AllWorkItemInGds with a true flag, the download percent and pending BBF suite
    /// version are replaced with the values read through CCC.
    /// </summary>
    protected override DeviceInfo GetDeviceInfo(ProxyWorkObject workObj)
    {
      DeviceInfo deviceInfo = this.GetASTRODeviceInfo(workObj);
      if (GdsJobsQueue.AllWorkItemInGds.Count > 0)
      {
        foreach (KeyValuePair<ProxyWorkObject, bool> keyValuePair in GdsJobsQueue.AllWorkItemInGds)
        {
          // Entries flagged false are ignored, which leaves the values built from the work object.
          // Matching relies on ProxyWorkObject.Equals.
          if (keyValuePair.Value && keyValuePair.Key.Equals(workObj))
          {
            DeviceInfo dev_info = this.GetDeviceInfoFromCCC(workObj);
            deviceInfo.DownloadPercent = dev_info.DownloadPercent;
            deviceInfo.PendingBBFSuiteVersion = dev_info.PendingBBFSuiteVersion;
          }
        }
      }
      // The device info filled in above is returned, so the copied progress fields reach the
      // caller.
      return deviceInfo;
    }

    /// <summary>
    /// Each network-check failure below sets IsOTAPValidationFailed and throws, so the base session
    /// setup runs only for a radio with a non-empty, pingable IP address.
    /// </summary>
    protected override void ExecutingBeforeOpenSession()
    {
      // Missing configuration, a missing device service or a missing radio identity fails with
      // EOtapParaError before any network check, and leaves IsOTAPValidationFailed unset.
      if (this._appConfiguration == null || this._dpDevService == null || this._proxyWorkObj?.LinkedDevice?.RadioIdentific == null)
        throw new CommonException(CommonErrorCode.EOtapParaError);
      // In online-device mode the radio's presence on the configured PN is re-checked, and the
      // logic ID it reports replaces the stored one. Absence throws ERadioNotPresence; an empty
      // reported ID throws EIpCommandNotSupportRsp.
      if (this._appConfiguration.PNMode == PNMode.OnLineDevice)
      {
        string radioId = this._proxyWorkObj.LinkedDevice.RadioIdentific.RadioID;
        this._logger.Loging("Start to re-check presence for Radio ID: " + radioId, LogLevel.Info);
        string logicID;
        if (this._dpDevService.IsRadioPresent(this._appConfiguration.PNName, radioId, out logicID))
        {
          if (!string.IsNullOrEmpty(logicID))
          {
            this._proxyWorkObj.LinkedDevice.RadioIdentific.LogicID = logicID;
          }
          else
          {
            this._proxyWorkObj.IsOTAPValidationFailed = true;
            throw new CommonException(CommonErrorCode.EIpCommandNotSupportRsp);
          }
        }
        else
        {
          this._proxyWorkObj.IsOTAPValidationFailed = true;
          throw new CommonException(CommonErrorCode.ERadioNotPresence);
        }
      }
      if (this._proxyWorkObj != null)
      {
        // The logic ID serves as the radio's IP address and must be non-empty whether or not the
        // presence re-check ran.
        if (string.IsNullOrEmpty(this._proxyWorkObj.LinkedDevice?.RadioIdentific?.LogicID))
        {
          this._logger.Loging("OTAP. Radio IP Address is null or empty.", LogLevel.Exception);
          this._proxyWorkObj.IsOTAPValidationFailed = true;
          throw new CommonException(CommonErrorCode.EIpCommandNotSupportRsp);
        }
        // A failed ping is logged as a warning with the IP address and serial number, then
        // reported as ERadioNotPresence.
        if (this._dpDevService != null && !this._dpDevService.IsIPAddressValidAndPingable(this._proxyWorkObj.LinkedDevice?.RadioIdentific?.LogicID))
        {
          this._logger.Loging("OTAP PING. Can't ping radio IP Address: " + this._proxyWorkObj.LinkedDevice.RadioIdentific.LogicID + ". Radio Not Present. Serial number: " + this._proxyWorkObj.LinkedDevice.RadioIdentific.SerialNumber + ".", LogLevel.Warning);
          this._proxyWorkObj.IsOTAPValidationFailed = true;
          throw new CommonException(CommonErrorCode.ERadioNotPresence);
        }
      }
      base.ExecutingBeforeOpenSession();
    }

    /// <summary>
    /// Prunes the update images only when the device reports no BBF suite version; when a version
    /// is present the list is left untouched.
    /// </summary>
    private void ValidateUpdateFile(ProxyWorkObject workObj)
    {
      if (!string.IsNullOrEmpty(workObj.DevInfo.RadioBBFSuiteVersion))
        return;
      // For IP_IP_RUS_RUA the RUS images are removed; for IP_IP_BBF only the RUS images are kept;
      // any other connection type leaves the list unchanged.
      if (workObj.DevInfo.ConnectionInfo.OtapConnectionType == OTAPConnectionType.IP_IP_RUS_RUA)
        workObj.Pba.UpdateData.MemoryImages.RemoveAll((Predicate<RadioImage>) (x => x.FileType == RadioImage.UpdateFileType.RUS));
      else
      {
        if (workObj.DevInfo.ConnectionInfo.OtapConnectionType != OTAPConnectionType.IP_IP_BBF)
          return;
        workObj.Pba.UpdateData.MemoryImages.RemoveAll((Predicate<RadioImage>) (x => x.FileType != RadioImage.UpdateFileType.RUS));
      }
    }

    /// <summary>
    /// IP_IP_RUS_RUA radios are updated directly through the operation service, as in the wired
    /// executor. IP_IP_BBF radios get a job queued on GdsJobsQueue, and the method returns without
    /// waiting for it. Any other type, or missing connection info, throws UnknowOTAPDeviceType.
    /// </summary>
    protected override void DoUpgradeTask(
      ProxyWorkObject workObj,
      IDeviceOperationService opService,
      ProxyWorkObject.TaskContent task)
    {
      this.GuiManager.UpdateGUIItemsStatus(Guid.Parse(workObj.WorkID.WorkID), Pritatro.Common.GuiWcfContract.GuiStatusInfo.GuiState.BEGIN_UPGRADING, workObj.ConnectionType, 0);
      if (workObj.DevInfo != null && workObj.DevInfo.ConnectionInfo != null && workObj.DevInfo.ConnectionInfo.OtapConnectionType == OTAPConnectionType.IP_IP_RUS_RUA)
      {
        opService.UpdateFw(workObj.Pba, RadioOperation.UpgradeFirmware, false, workObj.JobSummary?.UserDefersAllowed);
        workObj.AdditionInfoList[AddtionsInfoConstKey.SessionID] = opService.GetSessionID();
        workObj.Pba.UpdateData.MemoryImages.Clear();
        workObj.Pba.ValidationFields.Clear();
        workObj.Pba.ValidationInfos.Clear();
      }
      else
      {
        if (workObj.DevInfo == null || workObj.DevInfo.ConnectionInfo == null || workObj.DevInfo.ConnectionInfo.OtapConnectionType != OTAPConnectionType.IP_IP_BBF)
        {
          this._logger.Loging("Unknown OTAP Connection Type.", LogLevel.Exception);
          throw new CommonException(CommonErrorCode.UnknowOTAPDeviceType);
        }
        // Queuing needs the GDS listener, monitor and XCMP listener threads. If any of them is
        // down, the job fails with Threads_not_running instead of being queued.
        if (!GdsJobsQueue.bGdsListenerThreadAlive || !GdsJobsQueue.bGdsMonitorThreadAlive || !ASTRO_FWDL_XCMPManager.bGdsXcmpListenerThreadAlive)
        {
          this._logger.Loging("FWDL : Firmware Download Job Threads are not running, Device programer needs to be restarted", LogLevel.Exception);
          throw new CommonException(CommonErrorCode.Threads_not_running);
        }
        // Defaults that apply when no language pack is supplied.
        enumLanguagePack languageID = enumLanguagePack.ENG00;
        string languageVersion = "00.00.00";
        this.GuiManager.UpdateGUIItemsStatus(Guid.Parse(workObj.WorkID.WorkID), Pritatro.Common.GuiWcfContract.GuiStatusInfo.GuiState.BEGIN_UPGRADING, workObj.ConnectionType, 0);
        // Only the first language pack's file sets the ID and version, and a parse failure throws
        // ELanguagePackInValid, which stops the upgrade.
        if (workObj.Pba.LanguagePackData != null && workObj.Pba.LanguagePackData.LanguagePacks.Count > 0)
          this.getLanguagepackInfo(workObj.Pba.LanguagePackData, out languageID, out languageVersion);
        // In this branch, a device with no BBF suite version ends up sending only RUS images in
        // the queued job.
        this.ValidateUpdateFile(workObj);
        string serialNumber = this._dpDevService.GetUnicodeSerialNumber(workObj.DevInfo);
        // The firmware flavor is looked up from the device's BBF suite version and model number.
        enumFirmwareFlavor fwFlavorType = GdsJobsQueue.FindFwFlavorFromFamily(workObj.DevInfo.RadioBBFSuiteVersion, workObj.DevInfo.ModelNumber);
        DeviceInfo devInfo = new DeviceInfo();
        try
        {
          // If cloning fails the error is only logged, and the queued job carries a blank
          // DeviceInfo holding just the fields set below.
          devInfo = devInfo.CloneDevInfo(workObj.DevInfo);
        }
        catch (Exception ex)
        {
          this._logger.Loging(string.Format("FWDL : Exception occurred when copying Device Information"), LogLevel.Exception);
        }
        devInfo.SerialNumber = serialNumber;
        devInfo.GdgJobRadioStatusInfo = new GdgJobRadioStatus();
        devInfo.GdgJobRadioStatusInfo.ServerJobGuid = workObj.JobUuid;
        devInfo.GdgJobRadioStatusInfo.ServerJobTimeStamp = workObj.TimeStamp;
        // The queued copy and the work object's device info get the same serial, job GUID, time
        // stamp and pending version. The pending version is FirmwareVer without its first
        // character ("X12" gives "12"), so a null or empty FirmwareVer throws here.
        devInfo.PendingBBFSuiteVersion = workObj.JobSummary.FirmwareVer.Substring(1);
        workObj.DevInfo.PendingBBFSuiteVersion = workObj.JobSummary.FirmwareVer.Substring(1);
        workObj.DevInfo.GdgJobRadioStatusInfo = new GdgJobRadioStatus();
        workObj.DevInfo.GdgJobRadioStatusInfo.ServerJobGuid = workObj.JobUuid;
        workObj.DevInfo.GdgJobRadioStatusInfo.ServerJobTimeStamp = workObj.TimeStamp;
        workObj.DevInfo.SerialNumber = serialNumber;
        
        // The images are copied into new RadioImage objects, so the queued job holds its own list,
        // separate from the Pba's.
        List<RadioImage> copyobject = new List<RadioImage>();
        foreach (RadioImage image in workObj.Pba.UpdateData.MemoryImages)
        {
           copyobject.Add(new RadioImage(image.FileType, image.FilePath));
        }
        // Language packs are converted to BBF files; if conversion fails the list is empty and the
        // job is queued without them.
        List<LanguagePackBase> copyobject1 = this.ConvertLPKToBBF(workObj);
        // The job is enqueued, then the work item is added to GdsJobsQueue, and only then is
        // GdsJobRadioEvent set.
        GdsJobsQueue.EnqueueGdsJob(new GdsJobsQueueItem(serialNumber, fwFlavorType, workObj.JobSummary.FirmwareVer, languageID, languageVersion, enumGdsQueuedJobType.ProgrammingJob, devInfo, copyobject, copyobject1));
        GdsJobsQueue.AddWorkItem(workObj);
        Globals.GdsJobRadioEvent.Set();
      }
    }

    protected override void DoResetPasswordTask(
      ProxyWorkObject workObj,
      IDeviceOperationService opService,
      ProxyWorkObject.TaskContent task)
    {
      // Password reset is not offered over OTAP, so calling this always throws
      // NotSupportedException.
      throw new NotSupportedException();
    }

    /// <summary>
    /// Collects the distinct, non-empty source paths of the language packs, converts each one once
    /// with LPLPKBBFConverter and returns one LanguagePackBase per converted file. Two packs
    /// sharing a path therefore yield a single entry.
    /// </summary>
    private List<LanguagePackBase> ConvertLPKToBBF(ProxyWorkObject workObj)
    {
      List<LanguagePackBase> languagePackBaseList = new List<LanguagePackBase>();
      try
      {
        if (workObj.Pba.LanguagePackData != null && workObj.Pba.LanguagePackData.LanguagePacks != null)
        {
          // The dictionary acts as a set of paths, with each key equal to its value.
          Dictionary<string, string> dictionary = new Dictionary<string, string>();
          foreach (LanguagePackBase languagePack in workObj.Pba.LanguagePackData.LanguagePacks)
          {
            if (!string.IsNullOrEmpty(languagePack.sourceFilePath) && !dictionary.ContainsKey(languagePack.sourceFilePath))
              dictionary.Add(languagePack.sourceFilePath, languagePack.sourceFilePath);
          }
          if (dictionary.Count > 0)
          {
            string[] array = new string[dictionary.Keys.Count];
            dictionary.Keys.CopyTo(array, 0);
            foreach (string str in array)
            {
              LanguagePackBase languagePackBase = new LanguagePackBase();
              languagePackBase.sourceFilePath = new LPLPKBBFConverter().ConvertLpkToBbf(str);
              languagePackBaseList.Add(languagePackBase);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception, whether from reading the packs or converting a file, empties the result,
        // so a partial list is never returned.
        languagePackBaseList.Clear();
      }
      return languagePackBaseList;
    }
    /// <summary>
    /// Reads the ID and version of the first language pack, so the list must hold at least one
    /// pack. An empty source path gives ENG00 and "00.00.00".
    /// </summary>
    public void getLanguagepackInfo(LanguagePackData lpData, out enumLanguagePack languagepackID, out string languagepackVersion)
    {
      string sourceFilePath = lpData.LanguagePacks[0].sourceFilePath;
      if (string.IsNullOrEmpty(sourceFilePath))
      {
        languagepackID = enumLanguagePack.ENG00;
        languagepackVersion = "00.00.00";
      }
      else
      {
        try
        {
          // The pack file is decrypted to XML and the ID and version are read from //lpack/idtag.
          // The catch below replaces every exception with ELanguagePackInValid, including the
          // format errors thrown here for a missing or empty node.
          XmlDocument xmlDocument = new AcpXMLEncryptDecrypt().DecryptXMLFile(sourceFilePath);
          XmlNode xmlNode1 = xmlDocument.DocumentElement.SelectSingleNode("//lpack/idtag/id");
          if (xmlNode1 == null || string.IsNullOrEmpty(xmlNode1.InnerText))
            throw new CommonException(CommonErrorCode.ELanguagePackParseWrongFormat2);
          languagepackID = GdsJobsQueue.ConvertLpStringToEnum(xmlNode1.InnerText);
          XmlNode xmlNode2 = xmlDocument.DocumentElement.SelectSingleNode("//lpack/idtag/version");
          if (xmlNode2 == null || string.IsNullOrEmpty(xmlNode2.InnerText))
            throw new CommonException(CommonErrorCode.ELanguagePackParseWrongFormat2);
          languagepackVersion = xmlNode2.InnerText;
        }
        catch (Exception ex)
        {
          throw new CommonException(CommonErrorCode.ELanguagePackInValid);
        }
      }
    }


    /// <summary>
    /// Same as the wired write, except that the validation fields are sent without filtering.
    /// </summary>
    protected override void DoWriteTask(
      ProxyWorkObject workObj,
      IDeviceOperationService opService,
      ProxyWorkObject.TaskContent task)
    {
      this.GuiManager.UpdateGUIItemsStatus(Guid.Parse(workObj.WorkID.WorkID), Pritatro.Common.GuiWcfContract.GuiStatusInfo.GuiState.BEGIN_UPGRADING, workObj.ConnectionType, 0);
      this._deviceAccessor.WriteRadio(task, RadioOperation.CodeWrite, false);
      workObj.DevInfo.CodeplugVersion = workObj.JobSummary.CodeplugVersion;
      workObj.JobSummary.FirmwareVer = workObj.DevInfo.SoftwareVersion;
    }

    /// <summary>
    /// Builds device info from the work object, marks it as ASTRO and copies the work object's
    /// session ID into its connection info.
    /// </summary>
    private DeviceInfo GetASTRODeviceInfo(ProxyWorkObject workObj)
    {
      DeviceInfo deviceInfo = this.ConstructDeviceInfo<DeviceInfo>(workObj);
      deviceInfo.Family = ProductFamily.ASTRO;
      deviceInfo.ConnectionInfo.SessionID = workObj.SessionId;
      return deviceInfo;
    }

    /// <summary>
    /// A non-empty communication password is used as the PSK as it is, without the hashing the
    /// wired executor applies. An empty password leaves the base value in place.
    /// </summary>
    protected override SessionParameter GetSessionParameter(
      ProxyWorkObject workObj)
    {
      SessionParameter sessionParameter = base.GetSessionParameter(workObj);
      if (!string.IsNullOrEmpty(workObj.JobSummary.CommunicationPassword))
        sessionParameter.Psk = workObj.JobSummary.CommunicationPassword;
      return sessionParameter;
    }
  }
}
