namespace RFResourceRepository {
    using System;
    
    
    public partial class RFErrorResources {
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8001  - Announcement Group Fail-soft Rx Range (MHz).
        ///A8001 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582_1" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8001  - Announcement Group Fail-soft Rx Range (MHz).
        ///A8001 Error 2: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582_2" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8003  - Announcement Group Fail-soft Tx Range (MHz).
        ///A8003 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A9583_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A9583_1" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A1001  - Announcement Group Key Select.
        ///A1001 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGKeySelect_A7414_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGKeySelect_A7414_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A1001  - Announcement Group Key Select.
        ///A1001 Error 2: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGKeySelect_A7414_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerAnnouncementGroupAGKeySelect_A7414_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A1002  - Call Page/Call Alert Page Operation.
        ///A1002 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerCallPageCallAlertPageOperation_A7597_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerCallPageCallAlertPageOperation_A7597_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A7675  - Sec Multikey Dynamic Talkgroup Key Select.
        ///A7675 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerCallPagePrivateCallOperation_A8759_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerCallPagePrivateCallOperation_A8759_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9000 - Scan List Selection.
        ///A9000 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9000 - Scan List Selection.
        ///A9000 Error 2: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9000 - Scan List Selection.
        ///A9000 Error 3: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_3 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9000 - Scan List Selection.
        ///A9000 Error 4: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_4 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9000 - Scan List Selection.
        ///A9000 Error 5: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_5 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerFeaturesScanListSelection_A9053_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9049 - Reset Group Select.
        ///A9049 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerFeaturesStatusEnable_A9188_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerFeaturesStatusEnable_A9188_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 10: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_10 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 2: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 3: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_3 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 4: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_4 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 5: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_5 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 6: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_6 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 7: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_7 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 8: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_8 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Channel.
        ///Error Code 9: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_9 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertChannel_A41917_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Revert Zone Selection.
        ///Error Code 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertZone_A41916_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralRevertZone_A41916_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9096 - Time Out Timer (sec).
        ///A9096 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerGeneralTimeOutTimersec_A9379_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerGeneralTimeOutTimersec_A9379_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8772	Trunking Emergency Profile Composite Item ID.
        ///A8772 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingPersonlaity_TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingPersonlaity_TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A199" +
                        "80_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Site selectable for Site Alias List.
        ///Error Code 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_SiteSelectableAlertList_A42060_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_SiteSelectableAlertList_A42060_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///On PTT - Location Sharing Support.
        ///The Location sharing requires the On PTT TX enable to be checked for Trunking types.  Please correct this or disable this A43026 option.
        ///Error: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeatureLocationOnPTT_43026_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeatureLocationOnPTT_43026_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8226 - Home Zone.
        ///A8226 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeaturesChannel_A7647_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeaturesChannel_A7647_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8226 - Home Zone.
        ///A8226 Error 2: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeaturesChannel_A7647_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeaturesChannel_A7647_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8226 - Home Zone.
        ///A8226 Error 3: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeaturesChannel_A7647_3 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeaturesChannel_A7647_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8226 - Home Zone.
        ///A8226 Error 4: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeaturesChannel_A7647_4 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeaturesChannel_A7647_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8713 - Radio Monitor Denial Default.
        ///A8713 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeaturesRadioInhibit_A8833_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeaturesRadioInhibit_A8833_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Check Text Reception Enable.
        ///A9225 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeaturesTextMessagingService_A9373_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeaturesTextMessagingService_A9373_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Check Text Reception Enable.
        ///A9225 Error 2: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeaturesTextMessagingService_A9373_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeaturesTextMessagingService_A9373_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9227 - Location Sharing Support.
        ///A9227 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeaturesZone_A9717_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeaturesZone_A9717_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9227 - Location Sharing Support.
        ///A9227 Error 2: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFeaturesZone_A9717_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFeaturesZone_A9717_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9085 RF Frequency Band.
        ///A9085 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFixedNetworkEquipment_42165_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFixedNetworkEquipment_42165_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9085 RF Frequency Band.
        ///A9085 Error 2: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFixedNetworkEquipment_42165_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFixedNetworkEquipment_42165_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A9085 RF Frequency Band.
        ///A9085 Error 3: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysFixedNetworkEquipment_42165_3 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysFixedNetworkEquipment_42165_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Data Profile Selection.
        ///A19449 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysGeneralDataProfileSelection_A19449_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysGeneralDataProfileSelection_A19449_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Data Profile Selection.
        ///A19449 Error 2: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysGeneralDataProfileSelection_A19449_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysGeneralDataProfileSelection_A19449_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Data Profile Selection.
        ///A19449 Error 3: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysGeneralDataProfileSelection_A19449_3 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysGeneralDataProfileSelection_A19449_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///Data Profile Selection.
        ///A19449 Error 4: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysGeneralDataProfileSelection_A19449_4 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysGeneralDataProfileSelection_A19449_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A7489 - Key Management Facility (KMF) Unit ID.
        ///A7489 Error 1.
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysGeneralUnitID_A12651_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysGeneralUnitID_A12651_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A7775 - Sec Multikey Dynamic Talkgroup Key Select.
        ///A7775 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A7775 - Sec Multikey Dynamic Talkgroup Key Select.
        ///A7775 Error 2: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918_2 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A7775 - Sec Multikey Dynamic Talkgroup Key Select.
        ///A7775 Error 3: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918_3 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A7775 - Sec Multikey Dynamic Talkgroup Key Select.
        ///A7775 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysSecureMultikeyKMFProfileIndex_A8382_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysSecureMultikeyKMFProfileIndex_A8382_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8222 - Site Alias Enable.
        ///A8222 Error 1: .
        /// </summary>
        public static string ASTRO25TrunkingSystem_TrkSysSiteAliasSiteAliasEnable_A9148_1 {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingSystem_TrkSysSiteAliasSiteAliasEnable_A9148_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ASTRO 25 Trunking Talkgroup Form is not correct data record , please contact the administrator.
        /// </summary>
        public static string ASTRO25TrunkingTalkgroupRecSetInvalid {
            get {
                return ResourceManager.GetString("ASTRO25TrunkingTalkgroupRecSetInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to an unknown problem has occurred in the operation.
        /// </summary>
        public static string ASTROUnknownIssue {
            get {
                return ResourceManager.GetString("ASTROUnknownIssue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Acknowledges.
        ///.
        /// </summary>
        public static string AutoAcknowledges_S5AUTOACK_RVTCHNLITEM_1 {
            get {
                return ResourceManager.GetString("AutoAcknowledges_S5AUTOACK_RVTCHNLITEM_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Acknowledges.
        ///.
        /// </summary>
        public static string AutoAcknowledges_S5AUTOACK_RVTCHNLITEM_2 {
            get {
                return ResourceManager.GetString("AutoAcknowledges_S5AUTOACK_RVTCHNLITEM_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to color.
        /// </summary>
        public static string BacklightColor_ColorText_1 {
            get {
                return ResourceManager.GetString("BacklightColor_ColorText_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to all mandantory field is 0..
        /// </summary>
        public static string BLCoreElement_RecSet_MandantorySetIsZero {
            get {
                return ResourceManager.GetString("BLCoreElement_RecSet_MandantorySetIsZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to more than max {0}..
        /// </summary>
        public static string BLCoreElement_RecSet_TotalNumOutOfMaxLimitation {
            get {
                return ResourceManager.GetString("BLCoreElement_RecSet_TotalNumOutOfMaxLimitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to less than min {0}..
        /// </summary>
        public static string BLCoreElement_RecSet_TotalNumOutOfMinLimitation {
            get {
                return ResourceManager.GetString("BLCoreElement_RecSet_TotalNumOutOfMinLimitation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to more than  maxpool num limit {0}..
        /// </summary>
        public static string BLCoreElement_RecSet_TotalNumOutOfRangeByEmMaxpoolNum {
            get {
                return ResourceManager.GetString("BLCoreElement_RecSet_TotalNumOutOfRangeByEmMaxpoolNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to more than  range by EM weak type pool limit {0}..
        /// </summary>
        public static string BLCoreElement_RecSet_TotalNumOutOfRangeByEmWeakTypePool {
            get {
                return ResourceManager.GetString("BLCoreElement_RecSet_TotalNumOutOfRangeByEmWeakTypePool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to more than shared set limit {0}..
        /// </summary>
        public static string BLCoreElement_RecSet_TotalNumOutOfRangeBySharedSet {
            get {
                return ResourceManager.GetString("BLCoreElement_RecSet_TotalNumOutOfRangeBySharedSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error occurred in business logic.
        /// </summary>
        public static string BLLCore_General {
            get {
                return ResourceManager.GetString("BLLCore_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key field value is duplicate with other same level reecords..
        /// </summary>
        public static string BLLCoreElement_Field_KeyFieldValueDuplicate {
            get {
                return ResourceManager.GetString("BLLCoreElement_Field_KeyFieldValueDuplicate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key field value is empty..
        /// </summary>
        public static string BLLCoreElement_Field_KeyFieldValueIsEmpty {
            get {
                return ResourceManager.GetString("BLLCoreElement_Field_KeyFieldValueIsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Model Version is out of limit...
        /// </summary>
        public static string BLLCoreElement_Field_TiredOutField_ModelVersionSensitive {
            get {
                return ResourceManager.GetString("BLLCoreElement_Field_TiredOutField_ModelVersionSensitive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Product Family is out of limit..
        /// </summary>
        public static string BLLCoreElement_Field_TiredOutField_ProductFamilyTiredOut {
            get {
                return ResourceManager.GetString("BLLCoreElement_Field_TiredOutField_ProductFamilyTiredOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to - {0} range section missed in refer recordid {1}..
        /// </summary>
        public static string BLLCoreElement_ListField_RangeSectionMissed {
            get {
                return ResourceManager.GetString("BLLCoreElement_ListField_RangeSectionMissed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is out of available range..
        /// </summary>
        public static string BLLCoreElement_ListField_ValueOutOfRange {
            get {
                return ResourceManager.GetString("BLLCoreElement_ListField_ValueOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is out of tieredout.
        /// </summary>
        public static string BLLCoreElement_ListField_ValueOutTiredOut {
            get {
                return ResourceManager.GetString("BLLCoreElement_ListField_ValueOutTiredOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is out of range..
        /// </summary>
        public static string BLLCoreElement_NumericField_ValueOutOfRange {
            get {
                return ResourceManager.GetString("BLLCoreElement_NumericField_ValueOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}'s value is out of range..
        /// </summary>
        public static string BLLCoreElement_NumericField_ValueOutOfRange_Rollback {
            get {
                return ResourceManager.GetString("BLLCoreElement_NumericField_ValueOutOfRange_Rollback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bad refer Record type.
        /// </summary>
        public static string BLLCoreElement_Record_InvalidType {
            get {
                return ResourceManager.GetString("BLLCoreElement_Record_InvalidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refer record set is Null..
        /// </summary>
        public static string BLLCoreElement_ReferField_AviReferSetIsNull {
            get {
                return ResourceManager.GetString("BLLCoreElement_ReferField_AviReferSetIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cur record type is null..
        /// </summary>
        public static string BLLCoreElement_ReferField_CurSetTypeError {
            get {
                return ResourceManager.GetString("BLLCoreElement_ReferField_CurSetTypeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrependValueTiredOut.
        /// </summary>
        public static string BLLCoreElement_ReferField_PrependValueOutTieredOut {
            get {
                return ResourceManager.GetString("BLLCoreElement_ReferField_PrependValueOutTieredOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refer record is unavailable with refer field {0} ..
        /// </summary>
        public static string BLLCoreElement_ReferField_ReferRecordNotAvailableFromMasterField {
            get {
                return ResourceManager.GetString("BLLCoreElement_ReferField_ReferRecordNotAvailableFromMasterField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Required refer Record does not contain with masterID-masterRecordID-comRecordID{0}-{1}-{2}..
        /// </summary>
        public static string BLLCoreElement_ReferField_ReferRecordNotInMasterSelectRecord {
            get {
                return ResourceManager.GetString("BLLCoreElement_ReferField_ReferRecordNotInMasterSelectRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refer record does not load yet, please check dependency order and Load or prepare the records firstly..
        /// </summary>
        public static string BLLCoreElement_ReferField_ReferRecordNotLoad {
            get {
                return ResourceManager.GetString("BLLCoreElement_ReferField_ReferRecordNotLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refer record is out of tieredout..
        /// </summary>
        public static string BLLCoreElement_ReferField_ReferRecordTieredOut {
            get {
                return ResourceManager.GetString("BLLCoreElement_ReferField_ReferRecordTieredOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refer record set is null or empty..
        /// </summary>
        public static string BLLCoreElement_ReferField_ReferRecSetNotAvailable {
            get {
                return ResourceManager.GetString("BLLCoreElement_ReferField_ReferRecSetNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value is null..
        /// </summary>
        public static string BLLCoreElement_ReferField_ValueIsNull {
            get {
                return ResourceManager.GetString("BLLCoreElement_ReferField_ValueIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key field value is null or empty or white space..
        /// </summary>
        public static string BLLCoreElement_StringField_KeyFieldValueIsNullOrEmpty {
            get {
                return ResourceManager.GetString("BLLCoreElement_StringField_KeyFieldValueIsNullOrEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is null or empty or whitespace string..
        /// </summary>
        public static string BLLCoreElement_StringField_KeyFieldValueIsNullOrEmptyOrWhiteSpace_Rollback {
            get {
                return ResourceManager.GetString("BLLCoreElement_StringField_KeyFieldValueIsNullOrEmptyOrWhiteSpace_Rollback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}'s value is duplicate with other same level records..
        /// </summary>
        public static string BLLCoreElement_StringField_SetNameDuplicate_Rollback {
            get {
                return ResourceManager.GetString("BLLCoreElement_StringField_SetNameDuplicate_Rollback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String exceeds 64 characters..
        /// </summary>
        public static string BLLCoreElement_StringField_ValueOutOfRange {
            get {
                return ResourceManager.GetString("BLLCoreElement_StringField_ValueOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Side UpArrow Button Primary Function.
        /// </summary>
        public static string BtnSideUpDownArrowButtonPrimaryFunction_A41568_1 {
            get {
                return ResourceManager.GetString("BtnSideUpDownArrowButtonPrimaryFunction_A41568_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Side DownArrow Button Secondary Function.
        /// </summary>
        public static string BtnSideUpDownArrowButtonSecondaryFunction_A41592_1 {
            get {
                return ResourceManager.GetString("BtnSideUpDownArrowButtonSecondaryFunction_A41592_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect DPL for Carrier Detect Blanking.
        ///.
        /// </summary>
        public static string CallList_AnalogCalls_1 {
            get {
                return ResourceManager.GetString("CallList_AnalogCalls_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to this Call failed.One Capacity Plus call must be one of Voice Dispatch Call Types..
        /// </summary>
        public static string CallList_CapplusCalls_1 {
            get {
                return ResourceManager.GetString("CallList_CapplusCalls_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capacity Plus call type does not correspond correctly with the Connect Type..
        /// </summary>
        public static string CallList_CapplusCalls_2 {
            get {
                return ResourceManager.GetString("CallList_CapplusCalls_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect setting for Carrier Detect Blanking.
        ///.
        /// </summary>
        public static string CallList_DigitalCalls_1 {
            get {
                return ResourceManager.GetString("CallList_DigitalCalls_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conventional Multi-Site Calls transmitted to primary site will only receive fail-soft coverage when no wide area, trunking systems are available..
        /// </summary>
        public static string CallList_DigitalCalls_2 {
            get {
                return ResourceManager.GetString("CallList_DigitalCalls_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a value in the Roaming DMR Revert Timeout (m) field to have regular revert behavior when using the Roaming DMR Configuration..
        /// </summary>
        public static string CallList_DigitalCalls_MULTISITECALL_1 {
            get {
                return ResourceManager.GetString("CallList_DigitalCalls_MULTISITECALL_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to route type can be CON/FCON only..
        /// </summary>
        public static string CallList_DigitalCalls_ROUTETYPE {
            get {
                return ResourceManager.GetString("CallList_DigitalCalls_ROUTETYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter a value in the Fail Soft DMR Revert Timeout (m) field to have regular revert behavior when DMR Multi-Site Failsoft is enabled..
        /// </summary>
        public static string CallList_DigitalCalls_SITECALL_1 {
            get {
                return ResourceManager.GetString("CallList_DigitalCalls_SITECALL_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Five Tone Call is invalid. The Duration should be A, B, C and/or D..
        /// </summary>
        public static string CallList_FiveToneCalls_1 {
            get {
                return ResourceManager.GetString("CallList_FiveToneCalls_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The System clash for analog call as non-qt system can not use DPL equivalent.
        ///.
        /// </summary>
        public static string CallList_MdcCalls_1 {
            get {
                return ResourceManager.GetString("CallList_MdcCalls_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The System clash for mdc call as non-qt system can not use DPL.
        ///.
        /// </summary>
        public static string CallList_MdcCalls_2 {
            get {
                return ResourceManager.GetString("CallList_MdcCalls_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The System clash for analog call as non-qt system can not use DPL equivalent .
        ///.
        /// </summary>
        public static string CallList_PhoneCalls_1 {
            get {
                return ResourceManager.GetString("CallList_PhoneCalls_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Quik-Call II ANI is invalid. It must be a 5-digit number between 10010 and 13990 ..
        /// </summary>
        public static string CallList_QuikCallIICalls_1 {
            get {
                return ResourceManager.GetString("CallList_QuikCallIICalls_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect setting for Connect Type.
        ///.
        /// </summary>
        public static string CapacityPlusCalls_CAPPLUSUCL_CONNECTTYPE_1 {
            get {
                return ResourceManager.GetString("CapacityPlusCalls_CAPPLUSUCL_CONNECTTYPE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8603 - Channel Type.
        ///A8603 Error 1: .
        /// </summary>
        public static string CapacityPlusDataListItems_InvalidChannelType {
            get {
                return ResourceManager.GetString("CapacityPlusDataListItems_InvalidChannelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Validation failed.
        ///A7072 - Radio Software Programs.
        ///A7072 Error 1: .
        /// </summary>
        public static string CapacityPlusDataListItems_InvalidPersonality {
            get {
                return ResourceManager.GetString("CapacityPlusDataListItems_InvalidPersonality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///File Name A43389.
        ///This Transmit Group cannot be enabled unless a valid Receive Group is selected..
        /// </summary>
        public static string CapacityPlusRXGroupListItems_CAPPLUS_RXTG_UCLCOMP_1 {
            get {
                return ResourceManager.GetString("CapacityPlusRXGroupListItems_CAPPLUS_RXTG_UCLCOMP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///File Name A43389.
        ///The Capacity Plus non-linked site must be a member of another Capacity Plus Receive Group..
        /// </summary>
        public static string CapacityPlusRXGroupListItems_CAPPLUS_RXTG_UCLCOMP_2 {
            get {
                return ResourceManager.GetString("CapacityPlusRXGroupListItems_CAPPLUS_RXTG_UCLCOMP_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8712 - Lock Out Talkgroup..
        /// </summary>
        public static string CapacityPlusSiteListItems_Unique_Site_ID {
            get {
                return ResourceManager.GetString("CapacityPlusSiteListItems_Unique_Site_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The field {zn_chan_cfg.Channels} value is out of available range in product {ProductCode}..
        /// </summary>
        public static string Channels_ChannelsChannel_1 {
            get {
                return ResourceManager.GetString("Channels_ChannelsChannel_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Channel is already used by other  Trunking systems. Trunking CP must be unique in .
        /// </summary>
        public static string Channels_ChannelsChannel_2 {
            get {
                return ResourceManager.GetString("Channels_ChannelsChannel_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Channel is already used by other conv system. Trunk Control Channel must be unique in zone .
        /// </summary>
        public static string Channels_ChannelsChannel_3 {
            get {
                return ResourceManager.GetString("Channels_ChannelsChannel_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Channel is already used by other trunking control channel in zone .
        /// </summary>
        public static string Channels_ChannelsChannel_4 {
            get {
                return ResourceManager.GetString("Channels_ChannelsChannel_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The field {zn_chan_cfg.Channel_Name} value is out of available range in product {ProductCode}..
        /// </summary>
        public static string Channels_ChannelsChannel_5 {
            get {
                return ResourceManager.GetString("Channels_ChannelsChannel_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The field {zn_chan_cfg.Personality} is out of limit in product {ProductCode}..
        /// </summary>
        public static string Channels_ChannelsChannel_6 {
            get {
                return ResourceManager.GetString("Channels_ChannelsChannel_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  the paired Personality can not set to Personality {channelBoard.Profile1}.
        ///.
        /// </summary>
        public static string Channels_ChannelsChannel_7 {
            get {
                return ResourceManager.GetString("Channels_ChannelsChannel_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  the paired Personality can not set to Personality {channelBoard.Profile2}.
        ///.
        /// </summary>
        public static string Channels_ChannelsChannel_8 {
            get {
                return ResourceManager.GetString("Channels_ChannelsChannel_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  the paired Personality can not set to Personality {channelBoard.Profile3}.
        ///.
        /// </summary>
        public static string Channels_ChannelsChannel_9 {
            get {
                return ResourceManager.GetString("Channels_ChannelsChannel_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A7659  - Channel Name.
        ///A7659 Error 1: .
        /// </summary>
        public static string Channels_ZnChanCfgChannelsChannelName_A7659_1 {
            get {
                return ResourceManager.GetString("Channels_ZnChanCfgChannelsChannelName_A7659_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8694  -  Personality.
        ///A8694 Error 1: .
        /// </summary>
        public static string Channels_ZnChanCfgChannelsPersonality_A8698_1 {
            get {
                return ResourceManager.GetString("Channels_ZnChanCfgChannelsPersonality_A8698_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8694  -  Personality.
        ///A8694 Error 2: .
        /// </summary>
        public static string Channels_ZnChanCfgChannelsPersonality_A8698_2 {
            get {
                return ResourceManager.GetString("Channels_ZnChanCfgChannelsPersonality_A8698_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8694  -  Personality.
        ///A8694 Error 3: .
        /// </summary>
        public static string Channels_ZnChanCfgChannelsPersonality_A8698_3 {
            get {
                return ResourceManager.GetString("Channels_ZnChanCfgChannelsPersonality_A8698_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8694  -  Personality.
        ///A8694 Error 4: .
        /// </summary>
        public static string Channels_ZnChanCfgChannelsPersonality_A8698_4 {
            get {
                return ResourceManager.GetString("Channels_ZnChanCfgChannelsPersonality_A8698_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Key is not available for selection unless all other keys are configured 
        ///and Button Functions is disabled.
        ///A18496 CNTRL_HEAD_O5_SIGNAL_INDEPENDENT field {0}(value:{1}) note.
        /// </summary>
        public static string CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_1 {
            get {
                return ResourceManager.GetString("CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Key is not available for selection unless all other keys are configured 
        ///and Button Functions is disabled.
        ///.
        /// </summary>
        public static string CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_2 {
            get {
                return ResourceManager.GetString("CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is only one RAC singletone object in logic instance..
        /// </summary>
        public static string CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_3 {
            get {
                return ResourceManager.GetString("CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is only one RAC singletone object in logic instance..
        /// </summary>
        public static string CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_4 {
            get {
                return ResourceManager.GetString("CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to field {0} has more than one instance..
        /// </summary>
        public static string CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_x {
            get {
                return ResourceManager.GetString("CntrlHeadO5SignalIndependentO5M5MXChiefCHButtonButtonFeature_A19754_x", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is only one RAC singletone object in logic instance..
        /// </summary>
        public static string CnvPerRACSingletone_1 {
            get {
                return ResourceManager.GetString("CnvPerRACSingletone_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8682  - MDC ID.
        ///A8682 Error 1: .
        /// </summary>
        public static string CnvSysGeneralMDCPrimaryID_A8744_1 {
            get {
                return ResourceManager.GetString("CnvSysGeneralMDCPrimaryID_A8744_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Bandwidth (kHz).
        /// </summary>
        public static string CommonTypeIIFixedNetworkEquipment_ChannelBandwidthkHz {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_ChannelBandwidthkHz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8001 - Talkgroup Fail-soft Rx Range (MHz).
        ///A8001 Error 1: .
        /// </summary>
        public static string CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8001 - Talkgroup Fail-soft Rx Range (MHz).
        ///A8001 Error 2: .
        /// </summary>
        public static string CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        ///A8003 - Site Fail-soft Tx Range(MHz).
        ///A8003 Error 1: .
        /// </summary>
        public static string CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003_1", resourceCulture);
            }
        }
    }
}
