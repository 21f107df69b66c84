using Pritatro.Common.Communication.CommonUtil;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.CommonUtility
{
    /// <summary>
    /// Converts the radio library's product family to the PAC type of the programming tool and to
    /// the product family the server keeps for a radio.
    /// </summary>
    public class ProductFamilyConverter
    {
        public static ProductFamilyConverter Instance { get; } = new ProductFamilyConverter();

        /// <summary>
        /// ASTRO radios (APX included) are programmed by the APO tool.
        /// </summary>
        public PACType ToPacType(ProductFamily productFamily)
        {
            if ((productFamily & (ProductFamily.ASTRO | ProductFamily.APX)) != 0)
            {
                return PACType.APO;
            }
            return PACType.Uninitialized;
        }

        /// <summary>
        /// The family read from the radio, or the server's one when the radio gave none.
        /// </summary>
        public static ProductFamily FromCCCProductFamily(ProductFamily deviceFamily, int? serverFamily)
        {
            if (deviceFamily != 0 || !serverFamily.HasValue)
            {
                return deviceFamily;
            }
            return (ProductFamily)serverFamily.Value;
        }
    }
}
