/*
 * Declares operations on Package objects for five kinds of content: voice announcements, TTS voice
 * announcements, language packs, CA certificates and DVRS files. Add and Get calls take a package
 * and return a Package; language pack calls take a LanguagePackBase instead. Most kinds also have
 * List, Init…InTemplate and Apply…InTemplate calls, but TTS announcements have none of the
 * template calls. Language packs have no List call and are applied to a CruncherData codeplug
 * rather than to a package.
 */
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.Communication.Pba;


namespace Pritatro.Common.RMServer
{
    internal interface IRMServerImplementor
    {

        void UpdatePackage(Package package);

        Package AddVoiceAnnouncement(Package package);

        Package GetVoiceAnnouncement(Package package);

        Package[] ListVoiceAnnouncement();

        void ApplyVoiceAnnouncementInTemplate(Package package);

        void InitVoiceAnnouncementInTemplate();
        Package AddTtsVoiceAnnouncement(Package package);

        Package GetTtsVoiceAnnouncement(Package package);

        Package[] ListTtsVoiceAnnouncement();

        Package AddLanguagePack(LanguagePackBase package);

        Package GetLanguagePack(LanguagePackBase package);

        void InitLanguagePackInTemplate();

        void ApplyLpInfoFromTemplateToCodeplug(CruncherData cruncherData);

        Package AddCACertificates(Package package);

        Package GetCACertificates(Package package);

        void ApplyCACertificatesInTemplate(Package package);

        void InitCACertificatesInTemplate();

        Package[] ListCACertificates();

        Package[] ListDVRSFiles();

        Package AddDVRSFiles(Package package);

        Package GetDVRSFiles(Package package);

        void ApplyDVRSFilesInTemplate(Package package);

        void InitDVRSFilesInTemplate();


    }
}
