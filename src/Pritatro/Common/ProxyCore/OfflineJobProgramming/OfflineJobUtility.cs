/*
 * Converts server job summaries into offline job summary records, one per input and in input
 * order. Each record starts with download status NOT_STARTED, not succeeded and an empty package
 * name. The offline job type is a bit flag derived from the server job type.
 */
using Pritatro.Common.CommonEntity;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Collections.Generic;

namespace Pritatro.Common.ProxyCore.OfflineJobProgramming
{
	internal class OfflineJobUtility
	{
		internal static List<OfflineJobInfoSummary> ConvertToOfflineJobSummary(List<JobSummary> JobSummaryList)
		{
			List<OfflineJobInfoSummary> offlineJobsSummaryList = new List<OfflineJobInfoSummary>();
			foreach (JobSummary jobSmry in JobSummaryList)
			{
				OfflineJobInfoSummary jobSummary = ConvertToOfflineJobSummary(jobSmry);
				offlineJobsSummaryList.Add(jobSummary);

			}
			return offlineJobsSummaryList;
		}
		internal static OfflineJobInfoSummary ConvertToOfflineJobSummary(JobSummary jobSmry)
		{
			OfflineJobInfoSummary offlineJobSummary = new OfflineJobInfoSummary();
			// The GUID is stored as text, and the original summary is also kept whole in JobSmmry.
			offlineJobSummary.JobUuid = jobSmry.JobUuid.ToString();
			offlineJobSummary.JobSmmry = jobSmry;
			offlineJobSummary.DeviceID = jobSmry.DeviceID;
			offlineJobSummary.SerialNumber = jobSmry.SerialNumber;
			offlineJobSummary.RadioAlias = jobSmry.RadioAlias;
			offlineJobSummary.JobName = jobSmry.JobName;
			offlineJobSummary.JobType = AnalysisJobType(jobSmry.JobType);
			offlineJobSummary.DownloadStatus = OfflineJobDownloadStatus.NOT_STARTED;
			offlineJobSummary.IsSucceeded = false;
			offlineJobSummary.PackageName = String.Empty;
			return offlineJobSummary;
		}

		/// <summary>
		/// Builds a flag set from the tasks. For example, tasks ReadWrite and KeyLoader give
		/// JOB_TYPE_DATA | JOB_TYPE_KEYDATA. Other task types add nothing, and a job with no tasks
		/// gives 0.
		/// </summary>
		private static int AnalysisJobType(JobSummary jobSmry)
		{
			int jobType = 0;
			foreach (JobSummary.TaskSummary taskSummary in jobSmry.Tasks)
			{
				switch (taskSummary.TaskType)
				{
					case TaskType.ReadWrite:
						jobType = jobType | (int)OfflineJobType.JOB_TYPE_DATA;
						break;
					case TaskType.KeyLoader:
					case TaskType.BinaryData:
						jobType = jobType | (int)OfflineJobType.JOB_TYPE_KEYDATA;
						break;
				}
			}
			return jobType;
		}

		/// <summary>
		/// Only DataJob maps to JOB_TYPE_DATA, and every other server job type becomes
		/// JOB_TYPE_KEYDATA, so this result never combines both flags.
		/// </summary>
		private static int AnalysisJobType(JobType serverJobType)
		{
			int jobType = 0;
			if (serverJobType == JobType.DataJob)
			{
				jobType = (int)OfflineJobType.JOB_TYPE_DATA;
			}
			else
			{
				jobType = (int)OfflineJobType.JOB_TYPE_KEYDATA;
			}

			return jobType;
		}
	}
}
