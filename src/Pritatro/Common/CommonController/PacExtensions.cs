/*
 * Extension that maps a PACType to a ProductFamily. Only ProgrammingSoftware is mapped.
 */
using System;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.Common.Communication.CommonUtil;
using Pritatro.Common.CustomException;

namespace Pritatro.Common.CommonController
{
    public static class PacExtensions
    {
        public static ProductFamily ConvertPacTypeToProductFamily(this PACType pacsType)
        {
            switch (pacsType)
            {
                case PACType.ProgrammingSoftware:
                    return ProductFamily.RM_ASTRO;

                // Every other PAC type throws InvalidOperationException, with the error code put
                // at the start of the message.
                default:
                    throw new InvalidOperationException("error code" + CommonErrorCode.FAIL_TO_CHECK_SUPPORTED_PAC +
                                                        "Failed to check supported pac");
            }
        }
    }
}
