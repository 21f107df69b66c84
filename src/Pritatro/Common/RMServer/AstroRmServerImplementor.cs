using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.DPCommon.JobServiceAccessor;
using System.Collections.Generic;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// ASTRO implementor for template-mode jobs: voice announcements and certificates go to the
    /// APX codeplug as for a configuration, DVRS files to the APX template.
    /// </summary>
    internal class AstroRmServerImplementor : ASTROConfigurationImplementor
    {
        private readonly APXTemplate _apxTemplate;

        public AstroRmServerImplementor(RMClient server, Template template, Codeplug codeplug, byte[] deviceInfoBuffer)
            : base(server, codeplug, deviceInfoBuffer)
        {
            _apxTemplate = template as APXTemplate;
        }

        public override void ApplyDVRSFilesInTemplate(Package package)
        {
            if (package != null && _apxTemplate != null)
                _apxTemplate.ASTRODVRSFiles.Add(package);
        }

        public override void InitDVRSFilesInTemplate()
        {
            if (_apxTemplate != null && _apxTemplate.ASTRODVRSFiles == null)
                _apxTemplate.ASTRODVRSFiles = new List<Package>();
        }
    }
}
