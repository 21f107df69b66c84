namespace RFResourceRepository {
    
    
    public partial class RFErrorResources {
        
        public static string ControlButtons_PrivacyONOFF {
            get {
                return ResourceManager.GetString("ControlButtons_PrivacyONOFF", resourceCulture);
            }
        }
        
        public static string ControlButtons_ReplayTexttoSpeechMessage {
            get {
                return ResourceManager.GetString("ControlButtons_ReplayTexttoSpeechMessage", resourceCulture);
            }
        }
        
        public static string ControlButtons_TGOPTBOARD {
            get {
                return ResourceManager.GetString("ControlButtons_TGOPTBOARD", resourceCulture);
            }
        }
        
        public static string ControlButtons_wifi {
            get {
                return ResourceManager.GetString("ControlButtons_wifi", resourceCulture);
            }
        }
        
        public static string ConventionalChannel_ZnChanCfgChannelsFiregroundSectorID_A33630 {
            get {
                return ResourceManager.GetString("ConventionalChannel_ZnChanCfgChannelsFiregroundSectorID_A33630", resourceCulture);
            }
        }
        
        public static string ConventionalEmergencyProfiles_CnvEmerProfMDCEnable2_A7924_1 {
            get {
                return ResourceManager.GetString("ConventionalEmergencyProfiles_CnvEmerProfMDCEnable2_A7924_1", resourceCulture);
            }
        }
        
        public static string ConventionalEmergencyProfiles_ConEmerProEmergencyAutoTransmitMode_A22532_1 {
            get {
                return ResourceManager.GetString("ConventionalEmergencyProfiles_ConEmerProEmergencyAutoTransmitMode_A22532_1", resourceCulture);
            }
        }
        
        public static string ConventionalEmergencyToneList_EmerTonePeriodSec_42048_1 {
            get {
                return ResourceManager.GetString("ConventionalEmergencyToneList_EmerTonePeriodSec_42048_1", resourceCulture);
            }
        }
        
        public static string ConventionalFreqOptions_MaxNumber {
            get {
                return ResourceManager.GetString("ConventionalFreqOptions_MaxNumber", resourceCulture);
            }
        }
        
        public static string ConventionalFreqOptions_MaxNumber_MixedVoteScan {
            get {
                return ResourceManager.GetString("ConventionalFreqOptions_MaxNumber_MixedVoteScan", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_1 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_1", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_10 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_10", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_2 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_2", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_3 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_3", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_4 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_4", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_5 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_5", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_6 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_6", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_7 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_7", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_8 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_8", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchFeature_A19662_9 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchFeature_A19662_9", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchIndex_A19663_1 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchIndex_A19663_1", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchIndex_A19663_2 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchIndex_A19663_2", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchIndex_A19663_3 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchIndex_A19663_3", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchIndex_A19663_4 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchIndex_A19663_4", resourceCulture);
            }
        }
        
        public static string ConventionalOneTouch_CnvPerOneTouchIndex_A19663_5 {
            get {
                return ResourceManager.GetString("ConventionalOneTouch_CnvPerOneTouchIndex_A19663_5", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_BroadbandProtection_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_BroadbandProtection_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CBChannelValid_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CBChannelValid_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CBFREQUENCYNOTDISPLAYINSCANLIST {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CBFREQUENCYNOTDISPLAYINSCANLIST", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ChannelTypeForLinkTypeCheck {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ChannelTypeForLinkTypeCheck", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ChannelTypeUnsupported {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ChannelTypeUnsupported", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerAdvancedAnalogFlatAudio_A7443_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerAdvancedAnalogFlatAudio_A7443_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerAGAGKeySel_A40159_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerAGAGKeySel_A40159_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerASTROCallCallAlertRxTx_A7586_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerASTROCallCallAlertRxTx_A7586_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerASTROTalkgroupOptionsTalkgroupList_A9283_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerASTROTalkgroupOptionsTalkgroupList_A9283_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerConventionalChannelOptionsInterferenceFreqAllowed_A42257_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeatureRFModem_42485_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeatureRFModem_42485_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesAstroAlertingToneTable_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesAstroAlertingToneTable_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesAstroAlertingToneTable_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesAstroAlertingToneTable_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesDVRSProf_A41794_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesDVRSProf_A41794_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesFiregroundRegistration_A33242_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesFiregroundRegistration_A33242_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesFiregroundRegistration_A33242_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesFiregroundRegistration_A33242_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesFiregroundRegistration_A33242_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesFiregroundRegistration_A33242_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesFiregroundRegistration_A33242_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesFiregroundRegistration_A33242_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesMixedVoteScanEnable_A38723_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesMixedVoteScanEnable_A38723_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesMixedVoteScanEnable_A38723_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesMixedVoteScanEnable_A38723_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesOTARadioAliasType_42784_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesOTARadioAliasType_42784_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesOTARadioAliasType_42784_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesOTARadioAliasType_42784_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesTacticalRekeyEnable_A19309_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesTacticalRekeyEnable_A19309_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesTacticalRekeyEnable_A19309_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesTacticalRekeyEnable_A19309_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerFeaturesTxVoiceType_A9573_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerFeaturesTxVoiceType_A9573_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolOTACROTACSMessaging_A8663_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolOTACROTACSMessaging_A8663_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_5 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_5", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_6 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_6", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_7 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_7", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_8 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_8", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_9 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerLabtoolScanListSelection_A9054_9", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerNonASTROCallCallAlertRxTx_A7588_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerNonASTROCallCallAlertRxTx_A7588_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerNonASTROCallCallAlertRxTx_A7588_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerNonASTROCallCallAlertRxTx_A7588_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerNonASTROCallRTTButtonAccess_A8493_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerNonASTROCallRTTButtonAccess_A8493_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerNonASTROCallRTTButtonAccess_A8493_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerNonASTROCallRTTButtonAccess_A8493_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerNonASTROCallRTTButtonAccess_A8493_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerNonASTROCallRTTButtonAccess_A8493_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerNonASTROCallSelectiveCallRxTx_A9116_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerNonASTROCallSelectiveCallRxTx_A9116_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerNonASTROCallSelectiveCallRxTx_A9116_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerNonASTROCallSelectiveCallRxTx_A9116_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerNonASTROCallSelectiveCallRxTx_A9116_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerNonASTROCallSelectiveCallRxTx_A9116_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_5 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerPhonePhoneOperation_A8703_5", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRACCodeType1_A7680_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRACCodeType1_A7680_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRACCodeType1_A7680_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRACCodeType1_A7680_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRACCodeType2_A8817_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRACCodeType2_A8817_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRACCodeType2_A8817_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRACCodeType2_A8817_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRACRepeaterAccess_A8939_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRACRepeaterAccess_A8939_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRACRepeaterAccess_A8939_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRACRepeaterAccess_A8939_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRxOptionsHearClear_A36408_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRxOptionsHearClear_A36408_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRxOptionsRxDeEmphasis_A9010_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRxOptionsRxDeEmphasis_A9010_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRxOptionsRxVoiceSignalType_A9044_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRxOptionsRxVoiceSignalType_A9044_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRxOptionsRxVoiceSignalType_A9044_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRxOptionsRxVoiceSignalType_A9044_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerRxOptionsRxVoiceSignalType_A9044_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerRxOptionsRxVoiceSignalType_A9044_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureASTROOTAR_A7493_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureASTROOTAR_A7493_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureKeySelection1_A8368_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureKeySelection1_A8368_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureKeySelection2_A8369_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureKeySelection2_A8369_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureKMFProfileIndex_A8381_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureKMFProfileIndex_A8381_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureOTARTx_A8675_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureOTARTx_A8675_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureScanSelect_A9056_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureScanSelect_A9056_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureSecureClearStrapping1_A9090_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureSecureClearStrapping1_A9090_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureSecureClearStrapping1_A9090_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureSecureClearStrapping1_A9090_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureSecureClearStrapping1_A9090_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureSecureClearStrapping1_A9090_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureSecureVoiceSignalType_A9086_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureSecureVoiceSignalType_A9086_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureSecureVoiceSignalType_A9086_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureSecureVoiceSignalType_A9086_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureSecureVoiceSignalType_A9086_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureSecureVoiceSignalType_A9086_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSecureSecureVoiceSignalType_A9086_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSecureSecureVoiceSignalType_A9086_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingASTRORxUnmuteRule_A9042_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingASTRORxUnmuteRule_A9042_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingASTRORxUnmuteRule_A9042_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingASTRORxUnmuteRule_A9042_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingASTRORxUnmuteRule_A9042_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingASTRORxUnmuteRule_A9042_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_5 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_5", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_6 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingASTROSystem_A7498_6", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingDigitalModulatorType_A7857_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingDigitalModulatorType_A7857_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_10 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_10", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_11 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_11", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_12 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_12", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_13 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_13", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_6 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_6", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_7 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_7", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_8 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_8", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_9 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertChannel_A13267_9", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertTGKeySel_A40154_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertTGKeySel_A40154_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertType_A8953_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertType_A8953_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertType_A8953_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertType_A8953_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertType_A8953_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertType_A8953_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingRevertZone_A13269_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingRevertZone_A13269_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingSignalingType_A9129_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingSignalingType_A9129_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingSystemNumber_A9243_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingSystemNumber_A9243_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerSignalingSystemNumber_A9243_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerSignalingSystemNumber_A9243_2", resourceCulture);
            }
        }
    }
}
