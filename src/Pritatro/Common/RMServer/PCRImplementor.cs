/*
 * Holds the server calls shared by the PCR implementors and declares as abstract members the steps
 * that write packages into a template or codeplug; each subclass implements those steps for its
 * own targets. The RMClient is passed in once through the constructor and kept in a protected
 * field that subclasses also use for their own calls. The update and voice-announcement methods
 * cast their Package argument to the expected PCR type and skip the server call when the cast
 * fails. Faults carrying CommonExceptionData always pass through unchanged; in most methods any
 * other exception is wrapped in a CustomException naming the RMClientProxy adaptor and the
 * operation.
 */
using Pritatro.Common.Communication.Pba;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.JobServiceAccessor;
using Pritatro.Common.CustomException;
using Pritatro.Common.CustomExp;
using Pritatro.Common.CustomExp.ProxyExp;
using System;
using System.Linq;
using System.ServiceModel;
using CommonUtility;

namespace Pritatro.Common.RMServer
{
    public abstract class PCRImplementor : IRMServerImplementor
    {
        /// <summary>
        /// Assigned only by the constructor, and derived classes reach the server through this
        /// field too.
        /// </summary>
        protected RMClient server;

        public abstract void ApplyVoiceAnnouncementInTemplate(Package package);
        public abstract void InitVoiceAnnouncementInTemplate();

        public abstract void ApplyCACertificatesInTemplate(Package package);
        public abstract void InitCACertificatesInTemplate();

        public abstract void ApplyDVRSFilesInTemplate(Package package);
        public abstract void InitDVRSFilesInTemplate();
        
        public abstract Package GetLanguagePack(LanguagePackBase package);
        public abstract Package AddLanguagePack(LanguagePackBase package);
        public abstract void InitLanguagePackInTemplate();

        public PCRImplementor(RMClient server)
        {
            this.server = server;
        }

        virtual public void UpdatePackage(Package package)
        {
            // A package that is not a PCRPackage is skipped silently, with no server call and no
            // exception.
            PCRPackage pcrPackage = package as PCRPackage;

            if (pcrPackage != null)
            {
                try
                {
                    server.Methods.UpdatePCRPackage(pcrPackage);
                }
                catch (FaultException<Pritatro.Common.CustomException.CommonExceptionData>)
                {
                    // A bare throw keeps the fault and its stack trace, so callers catching
                    // FaultException<CommonExceptionData> still receive it. This clause has to
                    // stay above the general catch, which would otherwise wrap the fault.
                    throw;
                }
                catch (Exception e)
                {
                    // Because e.ToString() is used, the inner failure's type, message and stack
                    // trace travel as text inside the AdaptorLayerExpArg, together with the
                    // operation name.
                    throw new CustomException<AdaptorLayerExpArg>(new AdaptorLayerExpArg(AdaptorName.RMClientProxy, "UpdatePCRPackage", e.ToString()), null, null);
                }
            }
        }

        virtual public Package AddVoiceAnnouncement(Package package)
        {
            PCRVoiceAnnouncement voiceAnnouncement = package as PCRVoiceAnnouncement;
            Package voiceAnnouncementInCruncher;
            if (voiceAnnouncement != null)
            {
                try
                {
                    // The announcement object itself is sent. The caller gets back the Package the
                    // server returns, not its own argument.
                    voiceAnnouncementInCruncher = this.server.Methods.AddPCRPackage(voiceAnnouncement, true);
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
            return voiceAnnouncementInCruncher;
        }
        virtual public Package GetVoiceAnnouncement(Package package)
        {
            PCRVoiceAnnouncement voiceAnnouncement = package as PCRVoiceAnnouncement;
            Package voiceAnnouncementInCruncher;
            if (voiceAnnouncement != null)
            {
                PCRVoiceAnnouncementRequest voiceAnnouncementRequest = new PCRVoiceAnnouncementRequest();
                // Only PackageName is copied into the request, so the lookup goes by name alone
                // and the announcement's other fields are not sent.
                voiceAnnouncementRequest.PackageName = voiceAnnouncement.PackageName;

                try
                {
                    voiceAnnouncementInCruncher = this.server.Methods.GetPCRPackageByNameVersion(voiceAnnouncementRequest);
                }
                catch (FaultException<Pritatro.Common.CustomException.CommonExceptionData>)
                {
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
            return voiceAnnouncementInCruncher;
        }
        virtual public Package[] ListVoiceAnnouncement()
        {
            Package[] listVoiceAnnouncements;

            try
            {
                // Only the fault type is caught here, so any other exception leaves this method
                // unwrapped. ToArray copies the returned sequence into a new array.
                listVoiceAnnouncements = this.server.Methods.ListPCRPackages(PackageType.VoiceAnnouncement, null).ToArray();
            }
            catch (FaultException<Pritatro.Common.CustomException.CommonExceptionData>)
            {
                throw;
            }
            return listVoiceAnnouncements;
        }

        public Package AddTtsVoiceAnnouncement(Package package)
        {
	        throw new NotImplementedException("AddTtsVoiceAnnouncement not implemented for PCR");
        }

        public Package GetTtsVoiceAnnouncement(Package package)
        {
	        throw new NotImplementedException("GetTtsVoiceAnnouncement not implemented for PCR");
        }

        public Package[] ListTtsVoiceAnnouncement()
        {
	        throw new NotImplementedException("ListTtsVoiceAnnouncement not implemented for PCR");
        }

        virtual public Package AddCACertificates(Package package)
        {
	        throw new NotImplementedException("AddCACertificates not implemented for PCR");
        }

        virtual public Package GetCACertificates(Package package)
        {
	        throw new NotImplementedException("GetCACertificates not implemented for PCR");
        }

        public Package[] ListCACertificates()
        {
	        throw new NotImplementedException("ListCACertificates not implemented for PCR");
        }

        virtual public Package AddDVRSFiles(Package package)
        {
	        throw new NotImplementedException("AddDVRSFiles not implemented for PCR");
        }

        virtual public Package GetDVRSFiles(Package package)
        {
	        throw new NotImplementedException("GetDVRSFiles not implemented for PCR");
        }

        public Package[] ListDVRSFiles()
        {
	        throw new NotImplementedException("ListDVRSFiles not implemented for PCR");
        }
      
        public void ApplyLpInfoFromTemplateToCodeplug(CruncherData cruncherData)
        {
            // The is-checks make this a no-op unless the template is a MatrixTemplate and the
            // codeplug is a MatrixCodeplug. When both are, the codeplug's LanguageSetting is
            // overwritten with what PCRLanguageUtility derives from the template.
            if (cruncherData.Template is MatrixTemplate && cruncherData.Codeplug is MatrixCodeplug)
            {
                MatrixTemplate matrixTemplate = (MatrixTemplate)cruncherData.Template;
                MatrixCodeplug matrixCodeplug = (MatrixCodeplug)cruncherData.Codeplug;
                matrixCodeplug.LanguageSetting = PCRLanguageUtility.GetLanguageSettingInfoForRadio(matrixTemplate);
            }
        }
    }
}
