namespace RFResourceRepository {
    public partial class RFErrorResources {
        

        public static string SecKmfProf_KMFRSI {
            get {
                return ResourceManager.GetString("SecKmfProf_KMFRSI", resourceCulture);
            }
        }

        public static string SecKmfProf_KMFRSI2 {
            get {
                return ResourceManager.GetString("SecKmfProf_KMFRSI2", resourceCulture);
            }
        }

        public static string SecKmfProf_MessageNumberPeriod {
            get {
                return ResourceManager.GetString("SecKmfProf_MessageNumberPeriod", resourceCulture);
            }
        }

        public static string SecKmfProf_RadioInhibitViaASTROOTAR_43690 {
            get {
                return ResourceManager.GetString("SecKmfProf_RadioInhibitViaASTROOTAR_43690", resourceCulture);
            }
        }

        public static string SecKMFProf_SecureProfileGUID_43662 {
            get {
                return ResourceManager.GetString("SecKMFProf_SecureProfileGUID_43662", resourceCulture);
            }
        }

        public static string SecKmfProf_TouchlessKeyProvisioningEnabled {
            get {
                return ResourceManager.GetString("SecKmfProf_TouchlessKeyProvisioningEnabled", resourceCulture);
            }
        }

        public static string SecKmfProf_TouchlessKeyProvisioningEnabled2 {
            get {
                return ResourceManager.GetString("SecKmfProf_TouchlessKeyProvisioningEnabled2", resourceCulture);
            }
        }

        public static string SecKmfProf_UseKVLForKMFRSIAndMNP {
            get {
                return ResourceManager.GetString("SecKmfProf_UseKVLForKMFRSIAndMNP", resourceCulture);
            }
        }

        public static string SecKmfProf_UseKVLForKMFRSIAndMNP2 {
            get {
                return ResourceManager.GetString("SecKmfProf_UseKVLForKMFRSIAndMNP2", resourceCulture);
            }
        }

        public static string SecKmfProfASTROOTARInformationOTARRxSecurityLevel_A8674_1 {
            get {
                return ResourceManager.GetString("SecKmfProfASTROOTARInformationOTARRxSecurityLevel_A8674_1", resourceCulture);
            }
        }

        public static string SecKmfProfASTROOTARInformationOTARTxSecurityLevel_A8677_1 {
            get {
                return ResourceManager.GetString("SecKmfProfASTROOTARInformationOTARTxSecurityLevel_A8677_1", resourceCulture);
            }
        }

        public static string SecKmfProfDataTransportKMFIPAddress_A8375_1 {
            get {
                return ResourceManager.GetString("SecKmfProfDataTransportKMFIPAddress_A8375_1", resourceCulture);
            }
        }

        public static string SecureHardwareEncryptionKeyReferencesList_SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194_1 {
            get {
                return ResourceManager.GetString("SecureHardwareEncryptionKeyReferencesList_SecKmfProfSecureHardwareEncryptionKeyRefer" +
                        "encesListHardwareKeyReference_A8194_1", resourceCulture);
            }
        }

        public static string SecureWide_SecureWideADPAlgorithmEnable_43200_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecureWideADPAlgorithmEnable_43200_1", resourceCulture);
            }
        }

        public static string SecureWide_SecureWideKeyloadingSource_43204_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecureWideKeyloadingSource_43204_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideASTROOTARASTROOTAREnable_A7496_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideASTROOTARASTROOTAREnable_A7496_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideASTROOTARASTROOTAREnable_A7496_2 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideASTROOTARASTROOTAREnable_A7496_2", resourceCulture);
            }
        }

        public static string SecureWide_SecWideFeaturesClearAlertTones_A9524_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideFeaturesClearAlertTones_A9524_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideFeaturesInfiniteKeyRetention_A8292_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideFeaturesInfiniteKeyRetention_A8292_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideGeneralEnhancedADPRadioInhibit_A41461_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideGeneralEnhancedADPRadioInhibit_A41461_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideGeneralSecureOperation_A9067_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideGeneralSecureOperation_A9067_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideGeneralSecureOperation_A9067_2 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideGeneralSecureOperation_A9067_2", resourceCulture);
            }
        }

        public static string SecureWide_SecWideGeneralSecureOperation_A9067_3 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideGeneralSecureOperation_A9067_3", resourceCulture);
            }
        }

        public static string SecureWide_SecWideInfiniteUKEKRetention_A41551_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideInfiniteUKEKRetention_A41551_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMDCOTARMDCOTAREnable_A8488_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMDCOTARMDCOTAREnable_A8488_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMDCOTARMDCOTARSystem_A8490_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMDCOTARMDCOTARSystem_A8490_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMDCOTARMDCOTARSystem_A8490_2 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMDCOTARMDCOTARSystem_A8490_2", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMultikeyDisplayOnModeChange_A7877_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMultikeyDisplayOnModeChange_A7877_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMultikeyDisplayOnModeChange_A7877_2 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMultikeyDisplayOnModeChange_A7877_2", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMultikeyDisplayOnPTT_A7879_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMultikeyDisplayOnPTT_A7879_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMultikeyDisplayOnPTT_A7879_2 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMultikeyDisplayOnPTT_A7879_2", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMultikeyDisplayOnSecureSwitchSelect_A7881_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMultikeyDisplayOnSecureSwitchSelect_A7881_1", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMultikeyDisplayOnSecureSwitchSelect_A7881_2 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMultikeyDisplayOnSecureSwitchSelect_A7881_2", resourceCulture);
            }
        }

        public static string SecureWide_SecWideMultikeyErasePreviousOnUserChange_A8373_1 {
            get {
                return ResourceManager.GetString("SecureWide_SecWideMultikeyErasePreviousOnUserChange_A8373_1", resourceCulture);
            }
        }

        public static string Security_RC_OTARUKEK_DEFINED_BUT_NOT_TEK {
            get {
                return ResourceManager.GetString("Security_RC_OTARUKEK_DEFINED_BUT_NOT_TEK", resourceCulture);
            }
        }

        public static string Security_RC_OTARUKEK_HIDDEN_STRING_BUT_NOT_TEK {
            get {
                return ResourceManager.GetString("Security_RC_OTARUKEK_HIDDEN_STRING_BUT_NOT_TEK", resourceCulture);
            }
        }

        public static string Security_RC_PRVCYSVCTP_1 {
            get {
                return ResourceManager.GetString("Security_RC_PRVCYSVCTP_1", resourceCulture);
            }
        }

        public static string Security_RC_PRVCYSVCTP_2 {
            get {
                return ResourceManager.GetString("Security_RC_PRVCYSVCTP_2", resourceCulture);
            }
        }

        public static string SignalingSystems_DSS_AUTHENTICATIONPASSPHRASE_1 {
            get {
                return ResourceManager.GetString("SignalingSystems_DSS_AUTHENTICATIONPASSPHRASE_1", resourceCulture);
            }
        }

        public static string SignalingSystems_RC_EMERGENCYREVERTCHAN_1 {
            get {
                return ResourceManager.GetString("SignalingSystems_RC_EMERGENCYREVERTCHAN_1", resourceCulture);
            }
        }

        public static string SignalingSystems_RC_EMERGENCYREVERTCHAN_2 {
            get {
                return ResourceManager.GetString("SignalingSystems_RC_EMERGENCYREVERTCHAN_2", resourceCulture);
            }
        }

        public static string SignalingSystems_RC_EMERGENCYREVERTCHAN_3 {
            get {
                return ResourceManager.GetString("SignalingSystems_RC_EMERGENCYREVERTCHAN_3", resourceCulture);
            }
        }

        public static string SiteAnnouncement_SA_SITEID_Valid_1 {
            get {
                return ResourceManager.GetString("SiteAnnouncement_SA_SITEID_Valid_1", resourceCulture);
            }
        }

        public static string SiteAnnouncement_SA_SITEID_Valid_2 {
            get {
                return ResourceManager.GetString("SiteAnnouncement_SA_SITEID_Valid_2", resourceCulture);
            }
        }

        public static string SiteAnnouncement_Valid_1 {
            get {
                return ResourceManager.GetString("SiteAnnouncement_Valid_1", resourceCulture);
            }
        }

        public static string SiteAnnouncement_Valid_2 {
            get {
                return ResourceManager.GetString("SiteAnnouncement_Valid_2", resourceCulture);
            }
        }

        public static string SitesListItems_Neighbor1_1 {
            get {
                return ResourceManager.GetString("SitesListItems_Neighbor1_1", resourceCulture);
            }
        }

        public static string SitesListItems_Neighbor1_2 {
            get {
                return ResourceManager.GetString("SitesListItems_Neighbor1_2", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_1 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_1", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_10 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_10", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_11 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_11", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_12 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_12", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_13 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_13", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_14 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_14", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_15 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_15", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_16 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_16", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_17 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_17", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_2 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_2", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_3 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_3", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_4 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_4", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_5 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_5", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_6 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_6", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_7 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_7", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_8 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_8", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_9 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobConventionalFeature_A41574_9", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_1 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_1", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_10 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_10", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_11 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_11", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_12 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_12", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_13 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_13", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_14 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_14", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_15 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_15", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_16 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_16", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_17 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_17", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_18 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_18", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_19 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_19", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_2 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_2", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_20 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_20", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_3 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_3", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_4 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_4", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_5 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_5", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_6 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_6", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_7 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_7", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_8 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_8", resourceCulture);
            }
        }

        public static string SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_9 {
            get {
                return ResourceManager.GetString("SmartKeyFob_RadErgoCfgFobTrunkingFeature_A41575_9", resourceCulture);
            }
        }

        public static string SpellCheck_General {
            get {
                return ResourceManager.GetString("SpellCheck_General", resourceCulture);
            }
        }

        public static string String1ActionListItems_ALSF_CPV_2 {
            get {
                return ResourceManager.GetString("String1ActionListItems_ALSF_CPV_2", resourceCulture);
            }
        }

        public static string String1CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_9 {
            get {
                return ResourceManager.GetString("String1CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_9", resourceCulture);
            }
        }

        public static string String1Radios_RadWideUserInformationandUserLoginUnitID_41306_1 {
            get {
                return ResourceManager.GetString("String1Radios_RadWideUserInformationandUserLoginUnitID_41306_1", resourceCulture);
            }
        }

        public static string String1TrunkingEmergencyProfiles_TrkEmerProfGeneralVoiceSignalType_A7500_1 {
            get {
                return ResourceManager.GetString("String1TrunkingEmergencyProfiles_TrkEmerProfGeneralVoiceSignalType_A7500_1", resourceCulture);
            }
        }

        public static string SwitchConventionalSwitchesPosition1_A12643_1 {
            get {
                return ResourceManager.GetString("SwitchConventionalSwitchesPosition1_A12643_1", resourceCulture);
            }
        }

        public static string SwitchConventionalSwitchesPosition1_A12643_2 {
            get {
                return ResourceManager.GetString("SwitchConventionalSwitchesPosition1_A12643_2", resourceCulture);
            }
        }

        public static string SwitchConventionalSwitchesPosition1_A12643_3 {
            get {
                return ResourceManager.GetString("SwitchConventionalSwitchesPosition1_A12643_3", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_1 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_1", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_10 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_10", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_11 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_11", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_12 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_12", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_13 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_13", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_14 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_14", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_15 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_15", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_16 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_16", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_17 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_17", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_18 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_18", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_2 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_2", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_3 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_3", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_4 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_4", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_5 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_5", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_6 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_6", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_7 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_7", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_8 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_8", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition1_A7734_9 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition1_A7734_9", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_1 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_1", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_10 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_10", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_11 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_11", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_12 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_12", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_13 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_13", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_14 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_14", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_15 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_15", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_16 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_16", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_17 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_17", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_18 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_18", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_19 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_19", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_2 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_2", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_3 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_3", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_4 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_4", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_5 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_5", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_6 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_6", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_7 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_7", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_8 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_8", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition2_A7735_9 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition2_A7735_9", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition3_A7737_1 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition3_A7737_1", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition3_A7737_10 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition3_A7737_10", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition3_A7737_11 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition3_A7737_11", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition3_A7737_12 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition3_A7737_12", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition3_A7737_13 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition3_A7737_13", resourceCulture);
            }
        }

        public static string Switches_SwitchConventionalSwitchesPosition3_A7737_14 {
            get {
                return ResourceManager.GetString("Switches_SwitchConventionalSwitchesPosition3_A7737_14", resourceCulture);
            }
        }
    }
}
