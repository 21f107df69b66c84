using Pritatro.CommonCPS.Server.CommonDBConstants;
using RFResourceRepository;
using Xunit;

namespace PritatroRMExecutor.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// Each family's helper answers a text, an error text with a format argument filled in and an
        /// icon by id; a text that only another family holds comes back as the id.
        /// </summary>
        [Theory]
        [InlineData(PACType.ASTRO_PAC, "ASTROResource", "Accessory Failure")]
        [InlineData(PACType.PCR_PAC, "PCRResource", "Accessory_Failure_ID")]
        [InlineData(PACType.Uninitialized, "RFResource", "Accessory_Failure_ID")]
        public void EachFamilyAnswersTextsErrorsAndIcons(PACType pac, string helperName, string accessoryFailure)
        {
            RFResourceHelper.Init(pac);
            var helper = RFResourceHelper.Instance();

            Assert.Equal(helperName, helper.GetType().Name);
            Assert.Equal(accessoryFailure, helper.GetRFResourceByID("Accessory_Failure_ID"));
            Assert.Equal("more than max 42.", helper.GetRFResourceByID("BLCoreElement_RecSet_TotalNumOutOfMaxLimitation", new[] { "42" }));
            Assert.NotNull(helper.GetRFIconByResourceID("ANLGCONV1"));
        }
    }
}
