/*
 * Declares the asynchronous GDS operations on a GdsJob, covering broadcast control, firmware
 * upload and lookup, and session listing. It also declares the PM operations that add or remove a
 * radio and build an ASTRO_FWDL_TrunkingDataGroupList.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Pritatro.Common.ProxyCore.FWDL
{
    public interface IASTRO_GDS_Controller
    {
        Task<bool> StartGdgBroadcast(GdsJob fwdlJob);
        Task<bool> UploadFirmwareFile(GdsJob fwdlJob);
        Task<bool> StopGdgBroadcast(GdsJob fwdlJob);
        Task<List<ASTRO_FWDL_GdsSessionReply>> getAllActiveJobsFromGDG();
        Task<List<ASTRO_FWDL_GdsSessionReply>> getAllInActiveJobsFromGDG();
        Task<bool> GetFirmwareFileInfo(GdsJob fwdlJob);

    }

    public interface IASTRO_PM_Controller
    {
        /// <summary>
        /// One method serves both directions: removeRadio true removes the radio, false adds it.
        /// </summary>
        Task<int> AddRemoveRadio(GdsJob job, bool removeRadio);
        ASTRO_FWDL_TrunkingDataGroupList populateTrunkingList();

    }
}
