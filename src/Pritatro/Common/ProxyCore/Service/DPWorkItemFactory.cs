/*
 * Creates proxy work objects for radios and registers them with the work item manager. Work items
 * come from three paths. A server job summary must first be locked on the server. A polling pass
 * finds idle USB, WiFi or Bluetooth radios and asks the server for their jobs on a background
 * thread. A startup pass rebuilds wireless firmware download jobs still active on the server. A
 * job lock is released again when the manager refuses the item.
 */
using Pritatro.Common.CommonConfigFiles;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.CommonLog;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.Proxy.CCCAdapter;
using Pritatro.Common.Proxy.Model;
using Pritatro.Common.ProxyCore.Device;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Executor.CommonUtility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ConnectionMethod = Pritatro.CommonCPS.Server.CommonDBConstants.ConnectionMethod;
using WorkStatus = Pritatro.Common.CommonEntity.WorkStatus;

namespace Pritatro.Common.ProxyCore.Service
{
	/// <summary>
	/// Carries the values CreateWorkItemFromDevice copies into a new work object. JobSummary may be
	/// null, in which case no job information is assigned.
	/// </summary>
	public class WorkItemCreationArgs
	{
		public IDeviceBase Device { get; set; }
		public DeviceInfo DeviceInfo { get; set; }
		public bool Ready { get; set; }
		public JobSummary JobSummary { get; set; }
		public WorkStatus WorkStatus { get; set; }
		public ConnectionMethod ConnMethod { get; set; }
	}

	public class DPWorkItemFactory : IDPWorkItemFactory, IWorkItemFactory
	{
		public DPWorkItemFactory(DPWorkItemManager dpWorkItemManager, DPDeviceService dpDeviceService,
			DeviceFactory deviceFactory, AppConfiguration appConfiguration, ICommonLog logger)
		{
			_dpWorkItemManager = dpWorkItemManager;
			_dpDeviceService = dpDeviceService;
			_deviceFactory = deviceFactory;
			_appConfiguration = appConfiguration;
			_logger = logger;
		}

		private readonly DPWorkItemManager _dpWorkItemManager;
		private readonly DPDeviceService _dpDeviceService;
		private readonly DeviceFactory _deviceFactory;
		private readonly AppConfiguration _appConfiguration;
		private readonly ICommonLog _logger;

		public IWorkObject CreateWorkItem(IEventObject evt)
		{
			return null;
		}
		/// <summary>
		/// Locks, builds and registers a work item for one job. Nothing is added or logged when the
		/// lock fails, since the builder then returns null.
		/// </summary>
		public void CreateWorkItemFromJobSummary(IDPServerAccessor serverAccessor, ConnectionMethod connType, JobSummary job, IDeviceBase device, DeviceInfo deviceInfo)
		{
			var workitem = CreateProxyWorkObjectFromJobSummary(serverAccessor, connType, job, device, deviceInfo);
			if (workitem == null)
				return;
			_logger.Loging("add new work item: " + connType.ToString() + " - " + job.DeviceID, LogLevel.DEBUG);
			var ret = _dpWorkItemManager.AddWorkItem(workitem);
			_logger.Loging("Create new work item finished" + connType.ToString() + "_" + job.DeviceID, LogLevel.DEBUG);
			if (!ret)
			{
				//release job back to server
				_logger.Loging("Add work item failed, unlock job " + job.JobUuid.ToString(), LogLevel.DEBUG);
				// Unlocks with the same JobUuid and TimeStamp used to lock, so a job the manager
				// refused can be picked up again.
				serverAccessor.UnlockJob(new ExecutorJobBase() { JobUuid = job.JobUuid, TimeStamp = job.TimeStamp });

			}
			else
			{
				if (_appConfiguration.PNMode == PNMode.ASTRO_26)
				{
					//dp service should activate sending active probs when new work item is readdy to be executed
					Globals.CheckRadioPresenceEvent.Set();
				}
			}
		}

		/// <summary>
		/// Returns null when the server lock fails, so no work object is built without a held lock.
		/// New items start in DownloadJob and ready. They are held back (ReadyToWork false) for
		/// Wireless in ASTRO_26 mode, or for any other connection with no device. Wireless items
		/// with a null device stay ready.
		/// </summary>
		public ProxyWorkObject CreateProxyWorkObjectFromJobSummary(IDPServerAccessor serverAccessor, ConnectionMethod connType, JobSummary job, IDeviceBase device, DeviceInfo deviceInfo)
		{
			if (!serverAccessor.LockJob(new ExecutorJobBase() { JobUuid = job.JobUuid, TimeStamp = job.TimeStamp }))
				return null;

			var workitem = new ProxyWorkObject(device, WorkStatus.DownloadJob, connType, job, true);
			workitem.DevInfo = deviceInfo;

			if (connType == ConnectionMethod.Wireless)
			{
				if (_appConfiguration.PNMode == PNMode.ASTRO_26)
				{
					workitem.ReadyToWork = false;
				}
			}
			else if (device == null)
			{
				workitem.ReadyToWork = false; //the device, by current info, cannot find either USB or network address.
			}

			DPUtility.AssignJobInformationForWorkItem(workitem, job, _logger);
			return workitem;
		}

		/// <summary>
		/// Unlike the job summary path, this takes no server lock and does not add the item to the
		/// work item manager.
		/// </summary>
		public ProxyWorkObject CreateWorkItemFromDevice(WorkItemCreationArgs item)
		{
			_logger.Loging("CreateWorkItemFromDevices", LogLevel.DEBUG);
			var workItem = new ProxyWorkObject(item.Device, item.WorkStatus, item.ConnMethod, item.JobSummary, true);
			workItem.ReadyToWork = item.Ready;
			if (item.JobSummary != null)
				DPUtility.AssignJobInformationForWorkItem(workItem, item.JobSummary, _logger);

			workItem.DevInfo = item.DeviceInfo;

			return workItem;
		}

		/// <summary>
		/// pollingCounter decides which link types are queried this round. A radio is idle when no
		/// work item exists under the key built from Usb | Wifi and its serial number, so the same
		/// key is checked whichever of those links the radio uses. The server query and job
		/// creation run on a separate thread, so this method can return before any work item is
		/// added.
		/// </summary>
		public void CreateWorkItemForIdleUSBOrWIFIOrBTDevices(IDPServerAccessor serverAccessor, long pollingCounter)
		{
			_logger.Loging("CreateWorkItemForIdleUSBOrWIFIDevices", LogLevel.DEBUG);
			List<DeviceInfo> radioList = new List<DeviceInfo>();

			List<DeviceInfo> devicelist = GetDeviceListFromCCC(pollingCounter);
			// Null means no link type was due this round.
			if (devicelist == null)
				return;

			foreach (var d in devicelist)
			{
				if (!_dpWorkItemManager.HasWorkItemForDevice(DPWorkItemManager.GetUniqueKey(ConnectionMethod.Usb | ConnectionMethod.Wifi, d.SerialNumber)))
				{
					_logger.Loging("Serial Number:  " + d.SerialNumber + " is idle", LogLevel.DEBUG);
					radioList.Add(d);
				}
				else
					_logger.Loging("Serial Number:  " + d.SerialNumber + " is not idle", LogLevel.DEBUG);
			}
			if (radioList != null && radioList.Count > 0)
			{
				ExecutorUtility.StartExecutorThread("Pulling job for connected devices", () =>
									{
										try
										{
											var radioIdList = new List<string>();
											radioList.ForEach(s => radioIdList.Add(s.SerialNumber));

											List<DPJobQueryResult> results = serverAccessor.QueryJobForDevice(DeviceIDType.SRN, radioIdList);

											if (results != null && results.Count > 0)
											{
												foreach (var r in results)
												{
													// Results for unmanaged radios, or with no
													// JobSummary, are ignored.
													if (r.JobSummary != null && r.IsManagedRadio) //here will polling for job from server
													{
														radioList.Where(d => d.SerialNumber == r.JobSummary.SerialNumber).ToList().ForEach(x =>
														{
															//radio has no existing work, could indeed have a job. we need to lock the job at this time so others will not grab it
															// The job must allow the link the radio is attached by (USB, WiFi, ...).
															IDeviceBase radio = _deviceFactory.CreateRadioFromDeviceInfo(x);
															// Besides the link check, jobs already Expired are
															// skipped. Every device entry with the job's serial
															// is tried, and each one gets an item only if its
															// own lock succeeds.
															if (r.JobSummary.SerialNumber == x.SerialNumber &&
																ConfigUtilities.IsConnTypeCompatibleWithJob(radio.ConnectionType, r.JobSummary.ConnectionMethod) &&
																r.JobSummary.JobStatus != JobStatus.Expired)
															{
																CreateWorkItemFromJobSummary(serverAccessor, radio.ConnectionType, r.JobSummary, radio, x);

															}
														});
													}
												}
											}
										}
										catch (Exception ex)
										{
											// Errors are logged only at DEBUG and not rethrown, so
											// any radios not yet handled are left without a work
											// item.
											_logger.Loging("Exception in pulling job for idle device, " + ex.Message,
												LogLevel.DEBUG); //exception thrown, but the thread is aborted
										}
									}, _logger);
			}
		}

		/// <summary>
		/// Blocks the caller until the server answers, since the query it waits on retries without
		/// limit. Only some jobs are rebuilt: they need a serial number, a connection method that
		/// allows Wireless, and a status of InProgress or in the enum range Expired to
		/// FwdlCompleted. Each becomes an UploadReport work item whose GdgJobRadioStatusInfo
		/// carries a restart flag.
		/// </summary>
		public List<ProxyWorkObject> CreateWorkItemForOrphantFwdlActiveJobs(IDPServerAccessor serverAccessor)
		{
			List<ProxyWorkObject> wis = new List<ProxyWorkObject>();
			List<JobSummary> jbs = new List<JobSummary>();
			var task = System.Threading.Tasks.Task.Run(() => { return QueryServerForListOfActiveFwdlDPJobs(serverAccessor); }); //query server for list of currently active jobs, typically related to an inflight fwdl
			task.Wait();
			jbs = task.Result;
			if (jbs != null && jbs.Count > 0)
				foreach (var r in jbs)
				{
					if (r != null && r.SerialNumber != null && ConfigUtilities.IsConnTypeCompatibleWithJob(ConnectionMethod.Wireless, r.ConnectionMethod))
					{
						if (r.JobStatus == JobStatus.InProgress || (r.JobStatus >= JobStatus.Expired && r.JobStatus <= JobStatus.FwdlCompleted))
						{
							var ji = new DeviceInfo();
							ji.Family = ProductFamily.PTT;
							ji.SerialNumber = r.SerialNumber;
							ji.RadioID = r.RadioID.ToString();
							// Drops the first character of the firmware version, so the version
							// must be non-null and at least one character long.
							ji.PendingBBFSuiteVersion = r.FirmwareVer.Substring(1);
							ji.ConnectionInfo = new ConnectionInfo();
							ji.ConnectionInfo.ConnectionType = ConnectionType.EWFM;
							// In this status, a language pack counts as present for any non-zero
							// value, and a null value counts as absent.
							ji.GdgJobRadioStatusInfo = new GdgJobRadioStatus()
							{
								GdgJobRadioProgress = (double)r.FwdlDownloadProgress,
								IsCodeplugUpdated = (bool)r.IsFwdlCodeplugWriteCompleted,
								IsXcmpTalkGroupCompleted = (bool)r.IsFwdlTalkgroupXcmpCompleted,
								ServerJobGuid = r.JobUuid.ToString(),
								ServerJobTimeStamp = r.TimeStamp,
								IsFwdlRestartJob = true,
								FwdLanguagePack = r.FwdLanguagePack.GetValueOrDefault() != 0,
								FwdLanguagePackVersion = r.FwdLanguagePackVersion
							};
							var wi = new ProxyWorkObject(_deviceFactory.CreateRadioFromJobSummary(ConnectionMethod.Wireless, r)
								, WorkStatus.UploadReport, ConnectionMethod.Wireless, r, true);
							wi.DevInfo = ji;
							wis.Add(wi);
						}
					}
				}
			return wis;
		}

		/// <summary>
		/// Retries every 60 seconds until ListRunningFwdlDPJobs returns without throwing. There is
		/// no retry limit, so with no reachable server it never returns. The list is returned as
		/// the server gave it.
		/// </summary>
		public List<JobSummary> QueryServerForListOfActiveFwdlDPJobs(IDPServerAccessor serverAccessor)
		{
			bool isConnectionSuccessful = false;
			List<JobSummary> jbs = new List<JobSummary>();
			while (isConnectionSuccessful == false)
			{
				try
				{
					jbs = serverAccessor.ListRunningFwdlDPJobs();
					isConnectionSuccessful = true;
				}
				catch (Exception)
				{
					_logger.Loging("FWDL : Exception occurred when reconstructing GDG jobs.", LogLevel.ERROR);
				}

				if (!isConnectionSuccessful)
				{
					_logger.Loging("FWDL : Cannot establish connection to server when reconstructing GDG jobs. Will retry in one minute.", LogLevel.ERROR);
					Thread.Sleep(60000);
				}
			}
			return jbs;
		}

		/// <summary>
		/// Starts from the configured connection methods limited to Usb, Wifi and Blue_Tooth. A
		/// counter of 0 queries all of them. Otherwise USB and Bluetooth are kept only on multiples
		/// of WiredPollingInterval, and WiFi only on multiples of WiFiPollingInterval. For example,
		/// counter 6 with intervals 3 and 4 keeps USB and Bluetooth but drops WiFi. Returns null
		/// when no type remains, without calling the device service.
		/// </summary>
		private List<DeviceInfo> GetDeviceListFromCCC(long pollingInterval)
		{
			int connTypes = _appConfiguration.ConnectionMethods;
			connTypes &= (int)(ConnectionMethod.Usb | ConnectionMethod.Wifi | ConnectionMethod.Blue_Tooth);

			if (pollingInterval != 0)
			{
				//only query when needed
				if (pollingInterval % Globals.WiredPollingInterval != 0)
				{
					connTypes &= ~((int)ConnectionMethod.Usb);
					connTypes &= ~((int)ConnectionMethod.Blue_Tooth);
				}
				if (pollingInterval % Globals.WiFiPollingInterval != 0)
				{
					connTypes &= ~((int)ConnectionMethod.Wifi);
				}
			}

			List<DeviceInfo> devlist = null;
			if ((connTypes & (int)(ConnectionMethod.Usb | ConnectionMethod.Wifi | ConnectionMethod.Blue_Tooth)) != 0)
			{
				devlist = _dpDeviceService.GetDeviceList((ConnectionMethod)connTypes);
				_logger.Loging("Current Device List: " + devlist.Count + " devices", LogLevel.DEBUG);
			}
			return devlist;
		}

		private void PullJobForConnectedDevice()
		{
		}
	}
}
