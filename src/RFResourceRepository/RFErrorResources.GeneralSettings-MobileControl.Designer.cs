namespace RFResourceRepository {
    public partial class RFErrorResources {
        
        public static string GeneralSettings_PSWD_PSWDDATA_2 {
            get {
                return ResourceManager.GetString("GeneralSettings_PSWD_PSWDDATA_2", resourceCulture);
            }
        }
        
        public static string GeneralSettings_PSWD_PSWDDATA_3 {
            get {
                return ResourceManager.GetString("GeneralSettings_PSWD_PSWDDATA_3", resourceCulture);
            }
        }
        
        public static string GeneralSettings_PSWD_PSWDDATA_4 {
            get {
                return ResourceManager.GetString("GeneralSettings_PSWD_PSWDDATA_4", resourceCulture);
            }
        }
        
        public static string GeneralSettings_PSWD_PSWDDATA_5 {
            get {
                return ResourceManager.GetString("GeneralSettings_PSWD_PSWDDATA_5", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_DSGPWRUPCHANITEM_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_DSGPWRUPCHANITEM_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_DSGPWRUPCHANITEM_Zone_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_DSGPWRUPCHANITEM_Zone_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_FPPPWD_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_FPPPWD_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_FPPPWD_2 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_FPPPWD_2", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_GRPCALLHT_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_GRPCALLHT_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_GRPCALLHT_2 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_GRPCALLHT_2", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_IMBCVINDCT_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_IMBCVINDCT_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_INTANLGFX_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_INTANLGFX_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_IXTDIGFX_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_IXTDIGFX_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_SEL5RADIOID0_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_SEL5RADIOID0_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_SEL5RADIOID0_2 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_SEL5RADIOID0_2", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_TXHGHPWR_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_TXHGHPWR_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_TXHGHPWR1_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_TXHGHPWR1_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_TXHGHPWR2_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_TXHGHPWR2_1", resourceCulture);
            }
        }
        
        public static string GeneralSettings_RC_TXLOWPWR2_1 {
            get {
                return ResourceManager.GetString("GeneralSettings_RC_TXLOWPWR2_1", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_25125InvalidInASTROMode {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_25125InvalidInASTROMode", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_25125InvalidInNonASTROMode {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_25125InvalidInNonASTROMode", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_AstroTalkgroupIDInvalid {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_AstroTalkgroupIDInvalid", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_ATGtalkgroupDisabled {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_ATGtalkgroupDisabled", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_DirectTalkaroundMustBeDisabled {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_DirectTalkaroundMustBeDisabled", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_DirectTalkaroundMustBeDisabled2 {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_DirectTalkaroundMustBeDisabled2", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_DynamiceRegroupEnableDYN {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_DynamiceRegroupEnableDYN", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_FrequencyMustBeInValidRange {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_FrequencyMustBeInValidRange", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_FrequencyMustBeOnValidStep {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_FrequencyMustBeOnValidStep", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_NetworkIDCanotBe3966 {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_NetworkIDCanotBe3966", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_RxNetworkIDValueMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_RxNetworkIDValueMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_RxTADPLInvertValueMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_RxTADPLInvertValueMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_RxTADPLValueMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_RxTADPLValueMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_RxTAPLCodeMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_RxTAPLCodeMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_RxTAPLFreqMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_RxTAPLFreqMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_RxTASquelchTypeMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_RxTASquelchTypeMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxDeviationChannelSpacingValueMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxDeviationChannelSpacingValueMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxDeviationSpacing {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxDeviationSpacing", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxDeviationSpacing_InvalidWithHearClearSecurenet {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxDeviationSpacing_InvalidWithHearClearSecurenet", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxDPLCodeMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxDPLCodeMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxDPLInvertMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxDPLInvertMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxFrequency_FrequencyMustBeInValidRange {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxFrequency_FrequencyMustBeInValidRange", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxFrequency_FrequencyMustBeOnValidStep {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxFrequency_FrequencyMustBeOnValidStep", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxFrequencyIsNotInFCCAllowedRange {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxFrequencyIsNotInFCCAllowedRange", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxFrequencyValueMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxFrequencyValueMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxNetworkIDValueMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxNetworkIDValueMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxPLCodeMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxPLCodeMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxPLFreqMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxPLFreqMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_TxSquelchTypeMustBeSameAsFirstOne {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_TxSquelchTypeMustBeSameAsFirstOne", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_UserSelectableEnhance_MustBeDisabled {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_UserSelectableEnhance_MustBeDisabled", resourceCulture);
            }
        }
        
        public static string GlobalFrequencyOptions_VoteScanEnableSelectPLMPL {
            get {
                return ResourceManager.GetString("GlobalFrequencyOptions_VoteScanEnableSelectPLMPL", resourceCulture);
            }
        }
        
        public static string HomeModeChannel_1 {
            get {
                return ResourceManager.GetString("HomeModeChannel_1", resourceCulture);
            }
        }
        
        public static string HomeModeChannel_2 {
            get {
                return ResourceManager.GetString("HomeModeChannel_2", resourceCulture);
            }
        }
        
        public static string HomeModeChannel_3 {
            get {
                return ResourceManager.GetString("HomeModeChannel_3", resourceCulture);
            }
        }
        
        public static string HomeModeChannel_4 {
            get {
                return ResourceManager.GetString("HomeModeChannel_4", resourceCulture);
            }
        }
        
        public static string HomeModeChannel_5 {
            get {
                return ResourceManager.GetString("HomeModeChannel_5", resourceCulture);
            }
        }
        
        public static string Hostname_DNSAddressHostname_Invalid {
            get {
                return ResourceManager.GetString("Hostname_DNSAddressHostname_Invalid", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_Audio_Mute_Unmute_When_Video_Recording_Is_Inapplicable {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_Audio_Mute_Unmute_When_Video_Recording_Is_Inapplicable", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_Audio_Recording_Is_Inapplicable {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_Audio_Recording_Is_Inapplicable", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_AudioMuteUnmuteWhenVideoRecording_Is_Inapplicable {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_AudioMuteUnmuteWhenVideoRecording_Is_Inapplicable", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_Bluetooth_Is_Inapplicable {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_Bluetooth_Is_Inapplicable", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_Covert_Mode_Is_Inapplicable {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_Covert_Mode_Is_Inapplicable", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_PairedRadioConnectionTypeSelectable_Is_InValid {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_PairedRadioConnectionTypeSelectable_Is_InValid", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_Photo_Capture_Is_Inapplicable {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_Photo_Capture_Is_Inapplicable", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_PreBuffering_When_User_Did_Not_Enable_VideoPreBuffering_Is_Invalid {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_PreBuffering_When_User_Did_Not_Enable_VideoPreBuffering_Is_Inv" +
                        "alid", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_Standalone_Is_Inapplicable {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_Standalone_Is_Inapplicable", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_VideoPreview_Is_Inapplicable {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_VideoPreview_Is_Inapplicable", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_VideoPreview_When_User_Did_Not_Enable_AllowContentPreview_Is_Invalid {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_VideoPreview_When_User_Did_Not_Enable_AllowContentPreview_Is_I" +
                        "nvalid", resourceCulture);
            }
        }
        
        public static string ID_FusionConfiguration_Wired_Is_Inapplicable {
            get {
                return ResourceManager.GetString("ID_FusionConfiguration_Wired_Is_Inapplicable", resourceCulture);
            }
        }
        
        public static string IDDisplayTable_Display_1 {
            get {
                return ResourceManager.GetString("IDDisplayTable_Display_1", resourceCulture);
            }
        }
        
        public static string Indoor_Location_Anchor_UUID_Length_Error {
            get {
                return ResourceManager.GetString("Indoor_Location_Anchor_UUID_Length_Error", resourceCulture);
            }
        }
        
        public static string InvalidMessageNotProvided {
            get {
                return ResourceManager.GetString("InvalidMessageNotProvided", resourceCulture);
            }
        }
        
        public static string IPAddressCannotBeZero {
            get {
                return ResourceManager.GetString("IPAddressCannotBeZero", resourceCulture);
            }
        }
        
        public static string IPAddressGeneralError {
            get {
                return ResourceManager.GetString("IPAddressGeneralError", resourceCulture);
            }
        }
        
        public static string IPSettings_IPDifferent_1 {
            get {
                return ResourceManager.GetString("IPSettings_IPDifferent_1", resourceCulture);
            }
        }
        
        public static string IPSettings_IPDifferent_2 {
            get {
                return ResourceManager.GetString("IPSettings_IPDifferent_2", resourceCulture);
            }
        }
        
        public static string IPSettings_IPDifferent_3 {
            get {
                return ResourceManager.GetString("IPSettings_IPDifferent_3", resourceCulture);
            }
        }
        
        public static string IPSettings_MaskIpAddressOutOfRange_1 {
            get {
                return ResourceManager.GetString("IPSettings_MaskIpAddressOutOfRange_1", resourceCulture);
            }
        }
        
        public static string IPSettings_SameSubnet_1 {
            get {
                return ResourceManager.GetString("IPSettings_SameSubnet_1", resourceCulture);
            }
        }
        
        public static string IPSettings_SameSubnet_2 {
            get {
                return ResourceManager.GetString("IPSettings_SameSubnet_2", resourceCulture);
            }
        }
        
        public static string IPSettings_SameSubnet_3 {
            get {
                return ResourceManager.GetString("IPSettings_SameSubnet_3", resourceCulture);
            }
        }
        
        public static string IPSettings_UdpPortDifferent_1 {
            get {
                return ResourceManager.GetString("IPSettings_UdpPortDifferent_1", resourceCulture);
            }
        }
        
        public static string JobTicketsListItems_JTSO_ACTRSPTXT_1 {
            get {
                return ResourceManager.GetString("JobTicketsListItems_JTSO_ACTRSPTXT_1", resourceCulture);
            }
        }
        
        public static string JobTicketsTemplates_JTTDLH_TEMPLATETAG_1 {
            get {
                return ResourceManager.GetString("JobTicketsTemplates_JTTDLH_TEMPLATETAG_1", resourceCulture);
            }
        }
        
        public static string JobTicketsTemplatesListItems_1 {
            get {
                return ResourceManager.GetString("JobTicketsTemplatesListItems_1", resourceCulture);
            }
        }
        
        public static string JobTicketsTemplatesListItems_JTTDLL_ITEMTAG_1 {
            get {
                return ResourceManager.GetString("JobTicketsTemplatesListItems_JTTDLL_ITEMTAG_1", resourceCulture);
            }
        }
        
        public static string JobTicketsTemplatesListItems_JTTDLL_OPTIONLISTIT_1 {
            get {
                return ResourceManager.GetString("JobTicketsTemplatesListItems_JTTDLL_OPTIONLISTIT_1", resourceCulture);
            }
        }
        
        public static string JobTicketsTemplatesListItems_JTTDLL_ORIGINALTEXT_1 {
            get {
                return ResourceManager.GetString("JobTicketsTemplatesListItems_JTTDLL_ORIGINALTEXT_1", resourceCulture);
            }
        }
        
        public static string JobTicketsTemplatesListItems_JTTDLL_ORIGINALTEXT_2 {
            get {
                return ResourceManager.GetString("JobTicketsTemplatesListItems_JTTDLL_ORIGINALTEXT_2", resourceCulture);
            }
        }
        
        public static string JobTicketsTemplatesListItems_JTTDLL_ORIGINALTEXT_3 {
            get {
                return ResourceManager.GetString("JobTicketsTemplatesListItems_JTTDLL_ORIGINALTEXT_3", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_1 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_1", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_2 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_2", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_3 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_3", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_4 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_4", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_5 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_5", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_6 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_6", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_7 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_7", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_8 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMConventionalKMButtonFeature_A19646_8", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_1 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_1", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_2 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_2", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_3 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_3", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_4 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_4", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_5 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_5", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_6 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_6", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_7 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_7", resourceCulture);
            }
        }
        
        public static string KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_8 {
            get {
                return ResourceManager.GetString("KMButton_RadErgoCfgKMTrunkingKMButtonFeature_A19746_8", resourceCulture);
            }
        }
        
        public static string Language_DispMenuAdvancedLanguageSelection_A8386_Arabic {
            get {
                return ResourceManager.GetString("Language_DispMenuAdvancedLanguageSelection_A8386_Arabic", resourceCulture);
            }
        }
        
        public static string Language_DispMenuAdvancedLanguageSelection_A8386_ChineseTradition {
            get {
                return ResourceManager.GetString("Language_DispMenuAdvancedLanguageSelection_A8386_ChineseTradition", resourceCulture);
            }
        }
        
        public static string LinkEstablishment_MTST_REPEATERTYPE_1 {
            get {
                return ResourceManager.GetString("LinkEstablishment_MTST_REPEATERTYPE_1", resourceCulture);
            }
        }
        
        public static string McGeofencePriority_42879_1 {
            get {
                return ResourceManager.GetString("McGeofencePriority_42879_1", resourceCulture);
            }
        }
        
        public static string McGeofenceRadiusInMeters_42890_1 {
            get {
                return ResourceManager.GetString("McGeofenceRadiusInMeters_42890_1", resourceCulture);
            }
        }
        
        public static string McGeofenceRadiusInMeters_42890_2 {
            get {
                return ResourceManager.GetString("McGeofenceRadiusInMeters_42890_2", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_EMGCYATYPE_1 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_EMGCYATYPE_1", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_EMGCYTYPE_1 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_EMGCYTYPE_1", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_GRPID_1 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_GRPID_1", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_MDCEMGCYPERS_1 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_MDCEMGCYPERS_1", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_MDCEMGCYPERS_2 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_MDCEMGCYPERS_2", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_MDCEMGCYPERS_3 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_MDCEMGCYPERS_3", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_MDCEMGCYPERS_4 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_MDCEMGCYPERS_4", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_MDCEMGCYPERS_5 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_MDCEMGCYPERS_5", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_MDCEMGCYPERS_6 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_MDCEMGCYPERS_6", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_PRMID_1 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_PRMID_1", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_PRMID_2 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_PRMID_2", resourceCulture);
            }
        }
        
        public static string MDCSystems_MDCSYS_PRMID_3 {
            get {
                return ResourceManager.GetString("MDCSystems_MDCSYS_PRMID_3", resourceCulture);
            }
        }
        
        public static string Menu_GPS {
            get {
                return ResourceManager.GetString("Menu_GPS", resourceCulture);
            }
        }
        
        public static string Menu_MENU_JBTKTMMNAME_1 {
            get {
                return ResourceManager.GetString("Menu_MENU_JBTKTMMNAME_1", resourceCulture);
            }
        }
        
        public static string MNIS_Record_Invalid {
            get {
                return ResourceManager.GetString("MNIS_Record_Invalid", resourceCulture);
            }
        }
        
        public static string MNISAppOverrideRules_MNISAOR_UDP_PORT_1 {
            get {
                return ResourceManager.GetString("MNISAppOverrideRules_MNISAOR_UDP_PORT_1", resourceCulture);
            }
        }
        
        public static string MNISForwardingRules_MNISFWDR_UDP_PORT_1 {
            get {
                return ResourceManager.GetString("MNISForwardingRules_MNISFWDR_UDP_PORT_1", resourceCulture);
            }
        }
        
        public static string MNISNetwork_MNISNW_BM_UDP_PORT_ID_Valid {
            get {
                return ResourceManager.GetString("MNISNetwork_MNISNW_BM_UDP_PORT_ID_Valid", resourceCulture);
            }
        }
        
        public static string MNISNetwork_MNISNW_LRRP_SERVER_PORT_Valid {
            get {
                return ResourceManager.GetString("MNISNetwork_MNISNW_LRRP_SERVER_PORT_Valid", resourceCulture);
            }
        }
        
        public static string MNISSites_MNISSITE_SITE_1 {
            get {
                return ResourceManager.GetString("MNISSites_MNISSITE_SITE_1", resourceCulture);
            }
        }
        
        public static string MNISSitesList_DMR3SYSTEM_1 {
            get {
                return ResourceManager.GetString("MNISSitesList_DMR3SYSTEM_1", resourceCulture);
            }
        }
        
        public static string MNISSystem_MNISSYS_ENHANCED_PRIVACY_KEY_Invalid1 {
            get {
                return ResourceManager.GetString("MNISSystem_MNISSYS_ENHANCED_PRIVACY_KEY_Invalid1", resourceCulture);
            }
        }
        
        public static string MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_1 {
            get {
                return ResourceManager.GetString("MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_1", resourceCulture);
            }
        }
        
        public static string MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_2 {
            get {
                return ResourceManager.GetString("MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_2", resourceCulture);
            }
        }
        
        public static string MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_3 {
            get {
                return ResourceManager.GetString("MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_3", resourceCulture);
            }
        }
        
        public static string MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_4 {
            get {
                return ResourceManager.GetString("MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_4", resourceCulture);
            }
        }
        
        public static string MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_5 {
            get {
                return ResourceManager.GetString("MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_5", resourceCulture);
            }
        }
        
        public static string MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_6 {
            get {
                return ResourceManager.GetString("MobileControl_BtnTrunkingButtonDatatButtonFeature_A22608_6", resourceCulture);
            }
        }
        
        public static string MobileControl_CHO3DataButtonConvIndex_A41419_1 {
            get {
                return ResourceManager.GetString("MobileControl_CHO3DataButtonConvIndex_A41419_1", resourceCulture);
            }
        }
        
        public static string MobileControl_CHO3DataButtonConvIndex_A41419_2 {
            get {
                return ResourceManager.GetString("MobileControl_CHO3DataButtonConvIndex_A41419_2", resourceCulture);
            }
        }
        
        public static string MobileControl_CHO3DataButtonConvIndex_A41419_3 {
            get {
                return ResourceManager.GetString("MobileControl_CHO3DataButtonConvIndex_A41419_3", resourceCulture);
            }
        }
    }
}
