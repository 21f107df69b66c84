using Pritatro.CommonCPS.Server.CommonDBConstants;
using RFResourceRepository;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// The resource library holds no texts: each family's helper answers a text, an error text
        /// with a format argument and an icon by id, an id without a text coming back as the id.
        /// </summary>
        [Theory]
        [InlineData(PACType.ASTRO_PAC, "ASTROResource")]
        [InlineData(PACType.PCR_PAC, "PCRResource")]
        [InlineData(PACType.Uninitialized, "RFResource")]
        public void EachFamilyAnswersByIdWithoutTexts(PACType pac, string helperName)
        {
            RFResourceHelper.Init(pac);
            var helper = RFResourceHelper.Instance();

            Assert.Equal(helperName, helper.GetType().Name);
            Assert.Equal("Accessory_Failure_ID", helper.GetRFResourceByID("Accessory_Failure_ID"));
            Assert.Equal("BLCoreElement_RecSet_TotalNumOutOfMaxLimitation", helper.GetRFResourceByID("BLCoreElement_RecSet_TotalNumOutOfMaxLimitation", new[] { "42" }));
            Assert.Null(helper.GetRFIconByResourceID("ANLGCONV1"));
        }
    }
}
