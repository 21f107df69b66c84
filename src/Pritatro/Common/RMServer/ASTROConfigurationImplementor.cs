/*
 * Serves ASTRO configuration-mode package requests without any store: server-side add and get
 * calls return null, list calls return empty arrays, and only the Apply and Init calls for voice
 * announcements and CA certificates change anything, by adding to lists on the APX codeplug. Each
 * Init call must create its list before the matching Apply call adds to it. A codeplug that is not
 * an APXCodeplug turns those calls into no-ops as well. DVRS handling stays virtual so the
 * template-mode subclass can fill it.
 */
using Pritatro.Common.Communication.Pba;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.JobServiceAccessor;
using System.Collections.Generic;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// ASTRO implementor for configuration-mode jobs: packages are kept in the APX codeplug only.
    /// The management server keeps no ASTRO package store, so the server-side calls list nothing,
    /// find nothing and add nothing.
    /// </summary>
    internal class ASTROConfigurationImplementor : IRMServerImplementor
    {
        protected readonly RMClient server;
        protected readonly APXCodeplug apxCodeplug;
        protected readonly byte[] deviceInfoBuffer;

        /// <summary>
        /// The as-cast gives null for any other codeplug type, and for null; every member that
        /// touches the codeplug checks for that.
        /// </summary>
        public ASTROConfigurationImplementor(RMClient server, Codeplug codeplug, byte[] deviceInfoBuffer)
        {
            this.server = server;
            this.apxCodeplug = codeplug as APXCodeplug;
            this.deviceInfoBuffer = deviceInfoBuffer;
        }

        public void UpdatePackage(Package package)
        {
        }

        public Package AddVoiceAnnouncement(Package package)
        {
            return null;
        }

        public Package GetVoiceAnnouncement(Package package)
        {
            return null;
        }

        public Package[] ListVoiceAnnouncement()
        {
            // An empty array rather than null, so callers can enumerate the result without a null
            // check; every List method here does the same.
            return new Package[0];
        }

        public void ApplyVoiceAnnouncementInTemplate(Package package)
        {
            // A package of another type is ignored. Add throws if ASTROVoiceAnnouncements is still
            // null, so InitVoiceAnnouncementInTemplate must run first; adding the same package
            // twice stores it twice.
            var voiceAnnouncement = package as ASTROVoiceAnnouncement;
            if (voiceAnnouncement != null && apxCodeplug != null)
                apxCodeplug.ASTROVoiceAnnouncements.Add(voiceAnnouncement);
        }

        public void InitVoiceAnnouncementInTemplate()
        {
            // Creates the list only when it is absent, so calling this again keeps the entries
            // already applied.
            if (apxCodeplug != null && apxCodeplug.ASTROVoiceAnnouncements == null)
                apxCodeplug.ASTROVoiceAnnouncements = new List<ASTROVoiceAnnouncement>();
        }

        public Package AddTtsVoiceAnnouncement(Package package)
        {
            return null;
        }

        public Package GetTtsVoiceAnnouncement(Package package)
        {
            return null;
        }

        public Package[] ListTtsVoiceAnnouncement()
        {
            return new Package[0];
        }

        public Package AddLanguagePack(LanguagePackBase package)
        {
            return null;
        }

        public Package GetLanguagePack(LanguagePackBase package)
        {
            return null;
        }

        public void InitLanguagePackInTemplate()
        {
        }

        /// <summary>
        /// APX templates and codeplugs carry no language pack information.
        /// </summary>
        public void ApplyLpInfoFromTemplateToCodeplug(CruncherData cruncherData)
        {
        }

        public Package AddCACertificates(Package package)
        {
            return null;
        }

        public Package GetCACertificates(Package package)
        {
            return null;
        }

        public void ApplyCACertificatesInTemplate(Package package)
        {
            // Same rule as for voice announcements: other package types are ignored, and
            // InitCACertificatesInTemplate must create the list first.
            var certificates = package as ASTROCACertificates;
            if (certificates != null && apxCodeplug != null)
                apxCodeplug.ASTROCACertificates.Add(certificates);
        }

        public void InitCACertificatesInTemplate()
        {
            if (apxCodeplug != null && apxCodeplug.ASTROCACertificates == null)
                apxCodeplug.ASTROCACertificates = new List<ASTROCACertificates>();
        }

        public Package[] ListCACertificates()
        {
            return new Package[0];
        }

        public Package[] ListDVRSFiles()
        {
            return new Package[0];
        }

        public Package AddDVRSFiles(Package package)
        {
            return null;
        }

        public Package GetDVRSFiles(Package package)
        {
            return null;
        }

        /// <summary>
        /// DVRS files belong to templates; a configuration has none.
        /// </summary>
        public virtual void ApplyDVRSFilesInTemplate(Package package)
        {
        }

        /// <summary>
        /// A no-op here; AstroRmServerImplementor overrides it, with ApplyDVRSFilesInTemplate, to
        /// create and fill the APX template's DVRS list.
        /// </summary>
        public virtual void InitDVRSFilesInTemplate()
        {
        }
    }
}
