/*
 * Keeps voice announcements in both a MatrixTemplate and a MatrixCodeplug, keeps language packs in
 * the template, and fetches or registers language packs through the RMClient held by
 * PCRImplementor. Both fields come from as-casts in the constructor, so each is null unless given
 * the Matrix type, and the methods use them without checks. Init methods must run before the
 * matching Apply method, because Apply adds to lists that Init creates. Language-pack requests
 * take the pack family from the template, not the codeplug. Server faults with CommonExceptionData
 * pass through, and any other exception is wrapped with the operation name.
 */
using Pritatro.Common.Communication.Pba;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Pritatro.Common.RMServer
{
    internal class PcrRmServerImplementor : PCRImplementor
    {
        private readonly MatrixTemplate _matrixTemplate;
        private readonly MatrixCodeplug _matrixCodeplug;

        public PcrRmServerImplementor(RMClient server, Template template, Codeplug codeplug)
            : base(server)
        {
            _matrixTemplate = template as MatrixTemplate;
            _matrixCodeplug = codeplug as MatrixCodeplug;
        }

        public override void ApplyVoiceAnnouncementInTemplate(Package package)
        {
            PCRVoiceAnnouncement voiceAnnouncement = package as PCRVoiceAnnouncement;
            if (voiceAnnouncement == null) return;
            // The same announcement instance goes into both lists, so a later change to it shows
            // in the template and the codeplug alike. If the template list is null, the call
            // throws before the codeplug is touched.
            _matrixTemplate.PCRVoiceAnnouncements.Add(voiceAnnouncement);
            _matrixCodeplug.PCRVoiceAnnouncements.Add(voiceAnnouncement);
        }

        public override void InitVoiceAnnouncementInTemplate()
        {
            // Each list is checked on its own, so a template that already has announcements keeps
            // them while a missing codeplug list is still created.
            if (_matrixTemplate.PCRVoiceAnnouncements == null)
                _matrixTemplate.PCRVoiceAnnouncements = new List<PCRVoiceAnnouncement>();

            if (_matrixCodeplug.PCRVoiceAnnouncements == null)
                _matrixCodeplug.PCRVoiceAnnouncements = new List<PCRVoiceAnnouncement>();
        }

        public override void ApplyCACertificatesInTemplate(Package package)
        {
            throw new NotImplementedException("ApplyCACertificatesInTemplate not implemented for PCR");
        }

        public override void InitCACertificatesInTemplate()
        {
            throw new NotImplementedException("InitCACertificatesInTemplate not implemented for PCR");
        }

        public override void ApplyDVRSFilesInTemplate(Package package)
        {
            throw new NotImplementedException("ApplyDVRSFilesInTemplate not implemented for PCR");
        }

        public override void InitDVRSFilesInTemplate()
        {
            throw new NotImplementedException("InitDVRSFilesInTemplate not implemented for PCR");
        }

        public override Package GetLanguagePack(LanguagePackBase package)
        {
            // Anything but a PcrLanguagePackInfo yields null. Otherwise the server looks the pack
            // up by ID, version string and the template's language pack family cast to int.
            PcrLanguagePackInfo pcrLanguagePackInfo = package as PcrLanguagePackInfo;
            Package lpInCruncher;
            if (pcrLanguagePackInfo != null)
            {
                PCRLanguagePackRequest pcrLanguagePackRequest = new PCRLanguagePackRequest();
                pcrLanguagePackRequest.PackageID = pcrLanguagePackInfo.PackID;
                pcrLanguagePackRequest.PackageVersion = pcrLanguagePackInfo.GetVersionString();
                pcrLanguagePackRequest.LanguagePackFamily = (int)this._matrixTemplate.LanguagePackFamily;
                try
                {
                    lpInCruncher = this.server.Methods.GetPCRPackageByNameVersion(pcrLanguagePackRequest);
                }
                catch (FaultException<Pritatro.Common.CustomException.CommonExceptionData>)
                {
                    // The fault is rethrown untouched, and the general catch below turns every
                    // other exception into a CustomException naming GetPCRPackageByNameVersion.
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
                pcrLanguagePakcPackage.LanguagePackFamily = (int)this._matrixTemplate.LanguagePackFamily;

                // One UtcNow value is assigned to both dates, so a newly added pack has identical
                // created and modified times. The method returns the server's result, not this
                // local object.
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
            // Clearing keeps the same list object, so anything that references the template's list
            // sees it empty. The codeplug's language packs are not touched here.
            if (_matrixTemplate.PCRLanguagePacks != null)
                _matrixTemplate.PCRLanguagePacks.Clear();
            else
                _matrixTemplate.PCRLanguagePacks = new List<PCRLanguagePack>();
        }
    }
}
