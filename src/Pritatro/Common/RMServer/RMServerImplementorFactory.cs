/*
 * Chooses an IRMServerImplementor for an open server channel. A configuration-mode job gets
 * ASTROConfigurationImplementor only for an APXCodeplug. Any other job gets
 * AstroRmServerImplementor only for an APXTemplate, and the PACType overload maps only ASTRO.
 * Every other combination returns null, which GetVAPacakgesList treats as no packages.
 */
using Pritatro.Common.CommonLog;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.DPCommon.JobServiceAccessor;

namespace Pritatro.Common.RMServer
{
    //Handle commandos in additional while ASTRO/APX in RMServer
    class RMServerImplementorFactory
    {
        public static IRMServerImplementor Create(RMClient server, bool isConfigurationModeJob, Template template, Codeplug codeplug, byte[] deviceInfoBuffer = null)
        {
            if (isConfigurationModeJob == true)
            {
                if (codeplug != null && codeplug is APXCodeplug)
                {
                    return new ASTROConfigurationImplementor(server, codeplug, deviceInfoBuffer);
                }
            }
            else // template job show up
            {
                if (template != null && template is APXTemplate)
                {
                    return new AstroRmServerImplementor(server, template, codeplug, deviceInfoBuffer);
                }
            }

            return null;
        }

        public static IRMServerImplementor Create(RMClient server, PACType pacType)
        {
            if (pacType == PACType.ASTRO)
            {
                return new AstroRmServerImplementor(server, null, null, null);
            }
            return null;
        }
    }
}
