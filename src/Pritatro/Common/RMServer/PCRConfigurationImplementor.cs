/*
 * Fills the voice-announcement and language-pack lists of a MatrixCodeplug, and fetches or
 * registers language packs on the server through the RMClient kept by the PCRImplementor base. The
 * constructor keeps the codeplug only through an as-cast, so the methods that read it assume it
 * really is a MatrixCodeplug. Callers run an Init method before the matching Apply method, because
 * Apply adds to a list that Init creates. Server faults carrying CommonExceptionData pass through
 * unchanged, and any other exception is wrapped in a CustomException that names the RMClientProxy
 * adaptor and the operation.
 */
using Pritatro.Common.Communication.Pba;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using CommonUtility;
namespace Pritatro.Common.RMServer
{
    public class PCRConfigurationImplementor : PCRImplementor
    {
        /// <summary>
        /// The as-cast leaves this null unless the constructor got a MatrixCodeplug, and the
        /// methods below dereference it without a check, so that type is a precondition.
        /// </summary>
        MatrixCodeplug matrixCodeplug;
        public PCRConfigurationImplementor(RMClient server, Codeplug codeplug)
            : base(server)
        {
            matrixCodeplug = codeplug as MatrixCodeplug;
        }
        override public void ApplyVoiceAnnouncementInTemplate(Package package)
        {
            // Packages of any other type are ignored. The add assumes the list exists, so
            // InitVoiceAnnouncementInTemplate runs first, and adding the same announcement twice
            // leaves two entries.
            PCRVoiceAnnouncement voiceAnnouncement = package as PCRVoiceAnnouncement;
            if (voiceAnnouncement != null)
                matrixCodeplug.PCRVoiceAnnouncements.Add(voiceAnnouncement);
        }

        override public void InitVoiceAnnouncementInTemplate()
        {
            // This only creates a missing list, so announcements already in the codeplug are kept.
            if (matrixCodeplug.PCRVoiceAnnouncements == null)
                matrixCodeplug.PCRVoiceAnnouncements = new List<PCRVoiceAnnouncement>();
        }

        override public void ApplyCACertificatesInTemplate(Package package)
        {
            throw new NotImplementedException("ApplyCACertificatesInTemplate not implemented for PCR");
        }

        override public void InitCACertificatesInTemplate()
        {
            throw new NotImplementedException("InitCACertificatesInTemplate not implemented for PCR");
        }

        public override Package GetLanguagePack(LanguagePackBase package)
        {
            // Anything but a PcrLanguagePackInfo yields null. Otherwise the lookup keys on the
            // pack ID, the version string and the codeplug's language pack family, with the enum
            // cast to int for the request.
            PcrLanguagePackInfo pcrLanguagePackInfo = package as PcrLanguagePackInfo;
            Package lpInCruncher;
            if (pcrLanguagePackInfo != null)
            {
                PCRLanguagePackRequest pcrLanguagePackRequest = new PCRLanguagePackRequest();
                pcrLanguagePackRequest.PackageID = pcrLanguagePackInfo.PackID;
                pcrLanguagePackRequest.PackageVersion = pcrLanguagePackInfo.GetVersionString();
                pcrLanguagePackRequest.LanguagePackFamily = (int)this.matrixCodeplug.LanguagePackFamily;
                try
                {
                    lpInCruncher = this.server.Methods.GetPCRPackageByNameVersion(pcrLanguagePackRequest);
                }
                catch (FaultException<Pritatro.Common.CustomException.CommonExceptionData>)
                {
                    // A bare throw keeps the original fault and its stack trace, so callers can
                    // still catch FaultException<CommonExceptionData>. Without this clause the
                    // general catch below would wrap the fault.
                    throw;
                }
                catch (Exception e)
                {
                    throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.RMClientProxy, "GetPCRPackageByNameVersion", e.ToString()), null, null);
                }
            }
            else
            {
                return null;
            }
            return lpInCruncher;
        }

        public override Package AddLanguagePack(LanguagePackBase package)
        {
            PcrLanguagePackInfo pcrLanguagePackInfo = package as PcrLanguagePackInfo;
            Package pcrLanguagePacklInCruncher;
            if (pcrLanguagePackInfo != null)
            {
                PCRLanguagePack pcrLanguagePakcPackage = new PCRLanguagePack();
                pcrLanguagePakcPackage.PackageID = pcrLanguagePackInfo.PackID;
                pcrLanguagePakcPackage.PackageVersion = pcrLanguagePackInfo.GetVersionString();
                pcrLanguagePakcPackage.PackageName = pcrLanguagePackInfo.Name;
                pcrLanguagePakcPackage.LanguagePackFamily = (int)this.matrixCodeplug.LanguagePackFamily;

                // The chained assignment gives both dates one UTC instant, so a new pack starts
                // with equal created and modified times.
                pcrLanguagePakcPackage.ModifiedDate = pcrLanguagePakcPackage.CreatedDate = DateTime.UtcNow;
                try
                {
                    pcrLanguagePacklInCruncher = this.server.Methods.AddPCRPackage(pcrLanguagePakcPackage, true);
                }
                catch (FaultException<Pritatro.Common.CustomException.CommonExceptionData>)
                {
                    throw;
                }
                catch (Exception e)
                {
                    throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.RMClientProxy, "AddPCRPackage", e.ToString()), null, null);
                }
            }
            else
            {
                return null;
            }
            return pcrLanguagePacklInCruncher;
        }
        public override void InitLanguagePackInTemplate()
        {
            // An existing list is emptied in place rather than replaced, so any other holder of
            // the same list object sees it empty as well.
            if (matrixCodeplug.PCRLanguagePacks != null)
                matrixCodeplug.PCRLanguagePacks.Clear();
            else
                matrixCodeplug.PCRLanguagePacks = new List<PCRLanguagePack>();
        }
		public override void ApplyDVRSFilesInTemplate(Package package)
        {
            throw new NotImplementedException("ApplyDVRSFilesInTemplate not implemented for PCR");
        }

        override public void InitDVRSFilesInTemplate()
        {
            throw new NotImplementedException("InitDVRSFilesInTemplate not implemented for PCR");
        }
    }
}
