using System;
using System.Collections.Generic;
using System.Linq;
using Pritatro.CommonCPS.Common.CommonUtility;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;

namespace CommonUtility
{
    /// <summary>
    /// Maps language pack IDs to configuration and resource IDs, and builds the language setting
    /// string sent to the radio.
    /// </summary>
    public class PCRLanguageUtility
    {
        public const string CONST_FAKELPPACKAGE_VER = "0.0";

        #region FakeLP

        /// <summary>
        /// Each entry is (package ID, unified config ID, family); the family is checked only when
        /// mapping back to a package ID.
        /// </summary>
        private static List<Tuple<string, string, Pritatro.CommonCPS.Server.CommonDBConstants.LanguagePackFamily>> SpecialPackageIDToUnifiedIDMapping
            = new List<Tuple<string, string, Pritatro.CommonCPS.Server.CommonDBConstants.LanguagePackFamily>>()
        {
            new Tuple<string, string, Pritatro.CommonCPS.Server.CommonDBConstants.LanguagePackFamily>("ja-jp", "jp-jp", Pritatro.CommonCPS.Server.CommonDBConstants.LanguagePackFamily.GW)
        };

        public static void FilterFakeLPForTemplateMode(List<PCRLanguagePackSummary> availableLpSummaryList)
        {
            if (availableLpSummaryList == null || availableLpSummaryList.Count == 0)
            {
                return;
            }

            // Fake packs are recognised only by their package version equal to
            // CONST_FAKELPPACKAGE_VER; the list is copied first so removal does not disturb the
            // enumeration.
            var lpsToRemove = availableLpSummaryList.Where(q => string.Equals(q.PackageVersion, CONST_FAKELPPACKAGE_VER, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (var lp in lpsToRemove)
            {
                availableLpSummaryList.Remove(lp);
            }
        }

        /// <summary>
        /// Fake LP sits at PackID, not configID. Convert
        /// </summary>
        public static string ToUnifyConfigID(string packageId)
        {
            // Underscores become hyphens before lookup, so "ja_jp" and "ja-jp" map the same way; a
            // null packageId throws here.
            packageId = packageId.Replace('_', '-');
            var mapping = SpecialPackageIDToUnifiedIDMapping.FirstOrDefault(x => x.Item1 == packageId);
            if (mapping != null)
            {
                return mapping.Item2;
            }
            return packageId;
        }

        public static string ToLanguagePackID(string configID, int? languagePackFamily)
        {
            configID = configID.Replace('_', '-');
            // A config ID maps back to a special package ID only when the family is given and
            // matches, so "jp-jp" with a null family comes back unchanged.
            var mapping = SpecialPackageIDToUnifiedIDMapping.FirstOrDefault(x => x.Item2 == configID && languagePackFamily.HasValue && (int)x.Item3 == languagePackFamily.Value);
            if (mapping != null)
            {
                return mapping.Item1;
            }
            return configID;
        }

        #endregion

        /// <summary>
        /// Convert LanguagePackID to ResourceID.
        /// Move to RFCPS codebase as it is a temp solution, which should eventually deprecated once unified with Pritatro.CommonCPS.Common.Utilities.LanguagePack.ToResourceID
        /// </summary>
        /// <param name="packID">LanguagePackID by default.</param>
        /// <returns>ResourceID string equivalent</returns>
        public static string ToResourceID(string packID)
        {
            // Reverses the hyphen form used for pack IDs, e.g. "zh-CN" becomes "zh_CN".
            return packID.Replace('-', '_');
        }

        /// <summary>
        /// Get the language setting info as a string. Can be used to pass in the parameter of UpdateRadioSettings
        /// type=Summary, content={LanguageSetting: [{LanguageID: "zh-CN"},...]}
        /// </summary>
        /// <param name="template">the template that contains the information of lp and priority.</param>
        public static string GetLanguageSettingInfoForRadio(MatrixTemplate template)
        {
            string result = "";
            List<LanguageSettingDesc> languageIDList = new List<LanguageSettingDesc>();
            // With no packs the result stays an empty string rather than an empty JSON list.
            if (template.PCRLanguagePacks.Any())
            {
                foreach (PCRLanguagePack package in template.PCRLanguagePacks)
                {
                    languageIDList.Add(new LanguageSettingDesc
                    {
                        LanguageID = ToLanguagePackID(package.PackageID, package.LanguagePackFamily)
                    });
                }

                result = languageIDList.ObjectToJson();
            }
            return result;
        }
    }
}
