/*
 * Chooses a resolver from the PAC type stored by Init. Instance builds a new resolver on every
 * call rather than reusing retValue, and before Init runs the switch sees the enum's default
 * value.
 */
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace RFResourceRepository
{
    public static class RFResourceHelper
    {
        private static RFResourceHelperBase retValue;
        public static void Init(PACType curPac)
        {
            _curPac = curPac;
        }

        private static PACType _curPac;
        public static RFResourceHelperBase Instance()
        {
            switch (_curPac)
            {
                // Both ASTRO PAC types share the ASTRO resolver; PCR gets its own, and every other
                // type gets the shared RFResource.
                case PACType.ASTRO_PAC:
                case PACType.ASTRO25_VHF_UHF_PAC:
                    retValue = new ASTROResource();
                    break;
                case PACType.PCR_PAC:
                    retValue = new PCRResource();
                    break;
                default:
                    retValue = new RFResource();
                    break;
            }
            return retValue;
        }

    }//END OF CLASS
}//END OF NAMESPACE
