namespace RFResourceRepository
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class RFErrorResources {

        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_1
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_1 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_10
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_10 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_11
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_11 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_12
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_12 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_13
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_13 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_14
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_14 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_15
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_15 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_16
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_16 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_17
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_17 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_18
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_18 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_19
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_19 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_2
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_2 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_20
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_20 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_21
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_21 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_22
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_22 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_23
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_23 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_24
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_24 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_25
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_25 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_26
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_26 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_29
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_29 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_3
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_3 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_4
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_4 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_5
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_5 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_6
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_6 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_7
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_7 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_8
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_8 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableButton_BtnTrunkingPortableButtonFeature_A19546_9
        /// </summary>
        public static string PortableButton_BtnTrunkingPortableButtonFeature_A19546_9 {
            get {
                return ResourceManager.GetString("PortableButton_BtnTrunkingPortableButtonFeature_A19546_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableKeypadButton_Feature_1
        /// </summary>
        public static string PortableKeypadButton_Feature_1 {
            get {
                return ResourceManager.GetString("PortableKeypadButton_Feature_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableKeypadButton_Feature_2
        /// </summary>
        public static string PortableKeypadButton_Feature_2 {
            get {
                return ResourceManager.GetString("PortableKeypadButton_Feature_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableKeypadButton_Feature_3
        /// </summary>
        public static string PortableKeypadButton_Feature_3 {
            get {
                return ResourceManager.GetString("PortableKeypadButton_Feature_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableKeypadButton_Feature_4
        /// </summary>
        public static string PortableKeypadButton_Feature_4 {
            get {
                return ResourceManager.GetString("PortableKeypadButton_Feature_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortableKeypadButton_Feature_5
        /// </summary>
        public static string PortableKeypadButton_Feature_5 {
            get {
                return ResourceManager.GetString("PortableKeypadButton_Feature_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortConvMenuItems_ConventionalSelectedMenuItem_1
        /// </summary>
        public static string PortConvMenuItems_ConventionalSelectedMenuItem_1 {
            get {
                return ResourceManager.GetString("PortConvMenuItems_ConventionalSelectedMenuItem_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortConvMenuItems_ConventionalSelectedMenuItem_2
        /// </summary>
        public static string PortConvMenuItems_ConventionalSelectedMenuItem_2 {
            get {
                return ResourceManager.GetString("PortConvMenuItems_ConventionalSelectedMenuItem_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortConvMenuItems_SelectedMenuItemWayP_Invalid
        /// </summary>
        public static string PortConvMenuItems_SelectedMenuItemWayP_Invalid {
            get {
                return ResourceManager.GetString("PortConvMenuItems_SelectedMenuItemWayP_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortTrunkingMenuItems_ConventionalSelectedMenuItem_1
        /// </summary>
        public static string PortTrunkingMenuItems_ConventionalSelectedMenuItem_1 {
            get {
                return ResourceManager.GetString("PortTrunkingMenuItems_ConventionalSelectedMenuItem_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortTrunkingMenuItems_ConventionalSelectedMenuItem_2
        /// </summary>
        public static string PortTrunkingMenuItems_ConventionalSelectedMenuItem_2 {
            get {
                return ResourceManager.GetString("PortTrunkingMenuItems_ConventionalSelectedMenuItem_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PortTrunkingMenuItems_SelectedMenuItemWayP_Invalid
        /// </summary>
        public static string PortTrunkingMenuItems_SelectedMenuItemWayP_Invalid {
            get {
                return ResourceManager.GetString("PortTrunkingMenuItems_SelectedMenuItemWayP_Invalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding PreSharedKeys_KeyValueInvalid
        /// </summary>
        public static string PreSharedKeys_KeyValueInvalid {
            get {
                return ResourceManager.GetString("PreSharedKeys_KeyValueInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding QuikCallIICalls_QU_CODEA_1
        /// </summary>
        public static string QuikCallIICalls_QU_CODEA_1 {
            get {
                return ResourceManager.GetString("QuikCallIICalls_QU_CODEA_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding QuikCallIICalls_QU_CODEB_1
        /// </summary>
        public static string QuikCallIICalls_QU_CODEB_1 {
            get {
                return ResourceManager.GetString("QuikCallIICalls_QU_CODEB_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding QuikCallIICalls_QU_RVRTPERS_1
        /// </summary>
        public static string QuikCallIICalls_QU_RVRTPERS_1 {
            get {
                return ResourceManager.GetString("QuikCallIICalls_QU_RVRTPERS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding QuikCallIICalls_QU_RVRTPERS_2
        /// </summary>
        public static string QuikCallIICalls_QU_RVRTPERS_2 {
            get {
                return ResourceManager.GetString("QuikCallIICalls_QU_RVRTPERS_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding QuikCallIICalls_QU_RVRTPERS_3
        /// </summary>
        public static string QuikCallIICalls_QU_RVRTPERS_3 {
            get {
                return ResourceManager.GetString("QuikCallIICalls_QU_RVRTPERS_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding QuikCallIISystems_QCIISYS_CODEA_1
        /// </summary>
        public static string QuikCallIISystems_QCIISYS_CODEA_1 {
            get {
                return ResourceManager.GetString("QuikCallIISystems_QCIISYS_CODEA_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoConfigBtnPortableTopButtonLongPressTime_1
        /// </summary>
        public static string RadErgoConfigBtnPortableTopButtonLongPressTime_1 {
            get {
                return ResourceManager.GetString("RadErgoConfigBtnPortableTopButtonLongPressTime_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoConfigBtnPortableTopButtonLongPressTime_2
        /// </summary>
        public static string RadErgoConfigBtnPortableTopButtonLongPressTime_2 {
            get {
                return ResourceManager.GetString("RadErgoConfigBtnPortableTopButtonLongPressTime_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideAdvancedConsoletteEnable_A37231_1
        /// </summary>
        public static string RadErgoWideAdvancedConsoletteEnable_A37231_1 {
            get {
                return ResourceManager.GetString("RadErgoWideAdvancedConsoletteEnable_A37231_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451_1
        /// </summary>
        public static string RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451_1 {
            get {
                return ResourceManager.GetString("RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451_2
        /// </summary>
        public static string RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451_2 {
            get {
                return ResourceManager.GetString("RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideAdvancedLongKeypressDurationforMFK_A38506_1
        /// </summary>
        public static string RadErgoWideAdvancedLongKeypressDurationforMFK_A38506_1 {
            get {
                return ResourceManager.GetString("RadErgoWideAdvancedLongKeypressDurationforMFK_A38506_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideAdvancedLongKeypressDurationms_A8450_1
        /// </summary>
        public static string RadErgoWideAdvancedLongKeypressDurationms_A8450_1 {
            get {
                return ResourceManager.GetString("RadErgoWideAdvancedLongKeypressDurationms_A8450_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideAdvancedShortKeypressDurationforEmergencyms_A9126_1
        /// </summary>
        public static string RadErgoWideAdvancedShortKeypressDurationforEmergencyms_A9126_1 {
            get {
                return ResourceManager.GetString("RadErgoWideAdvancedShortKeypressDurationforEmergencyms_A9126_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideControlHeadControlHeadVIPInputSource_A7724_1
        /// </summary>
        public static string RadErgoWideControlHeadControlHeadVIPInputSource_A7724_1 {
            get {
                return ResourceManager.GetString("RadErgoWideControlHeadControlHeadVIPInputSource_A7724_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideControlHeadControlHeadVIPInputSource_A7724_2
        /// </summary>
        public static string RadErgoWideControlHeadControlHeadVIPInputSource_A7724_2 {
            get {
                return ResourceManager.GetString("RadErgoWideControlHeadControlHeadVIPInputSource_A7724_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideControlHeadExpectedNumofControlHeads_A7982_1
        /// </summary>
        public static string RadErgoWideControlHeadExpectedNumofControlHeads_A7982_1 {
            get {
                return ResourceManager.GetString("RadErgoWideControlHeadExpectedNumofControlHeads_A7982_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideControlHeadExpectedNumofControlHeads_A7982_2
        /// </summary>
        public static string RadErgoWideControlHeadExpectedNumofControlHeads_A7982_2 {
            get {
                return ResourceManager.GetString("RadErgoWideControlHeadExpectedNumofControlHeads_A7982_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideControlHeadExpectedNumofControlHeads_A7982_3
        /// </summary>
        public static string RadErgoWideControlHeadExpectedNumofControlHeads_A7982_3 {
            get {
                return ResourceManager.GetString("RadErgoWideControlHeadExpectedNumofControlHeads_A7982_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideControlHeadExpectedNumofControlHeads_A7982_4
        /// </summary>
        public static string RadErgoWideControlHeadExpectedNumofControlHeads_A7982_4 {
            get {
                return ResourceManager.GetString("RadErgoWideControlHeadExpectedNumofControlHeads_A7982_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideControlHeadMulCHTxAudioRouting_A38459_1
        /// </summary>
        public static string RadErgoWideControlHeadMulCHTxAudioRouting_A38459_1 {
            get {
                return ResourceManager.GetString("RadErgoWideControlHeadMulCHTxAudioRouting_A38459_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911_1
        /// </summary>
        public static string RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911_1 {
            get {
                return ResourceManager.GetString("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideHomeModeZone_A9691_1
        /// </summary>
        public static string RadErgoWideHomeModeZone_A9691_1 {
            get {
                return ResourceManager.GetString("RadErgoWideHomeModeZone_A9691_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideHomeModeZone_A9691_2
        /// </summary>
        public static string RadErgoWideHomeModeZone_A9691_2 {
            get {
                return ResourceManager.GetString("RadErgoWideHomeModeZone_A9691_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideMOSCADDataEnable_A8545_1
        /// </summary>
        public static string RadErgoWideMOSCADDataEnable_A8545_1 {
            get {
                return ResourceManager.GetString("RadErgoWideMOSCADDataEnable_A8545_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideMOSCADDataEnable_A8545_2
        /// </summary>
        public static string RadErgoWideMOSCADDataEnable_A8545_2 {
            get {
                return ResourceManager.GetString("RadErgoWideMOSCADDataEnable_A8545_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideMOSCADDataEnable_A8545_3
        /// </summary>
        public static string RadErgoWideMOSCADDataEnable_A8545_3 {
            get {
                return ResourceManager.GetString("RadErgoWideMOSCADDataEnable_A8545_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWideMOSCADDataEnable_A8545_4
        /// </summary>
        public static string RadErgoWideMOSCADDataEnable_A8545_4 {
            get {
                return ResourceManager.GetString("RadErgoWideMOSCADDataEnable_A8545_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWidePASirenManualTone_A8464_1
        /// </summary>
        public static string RadErgoWidePASirenManualTone_A8464_1 {
            get {
                return ResourceManager.GetString("RadErgoWidePASirenManualTone_A8464_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWidePASirenSirenPAAfterReset_A9140_1
        /// </summary>
        public static string RadErgoWidePASirenSirenPAAfterReset_A9140_1 {
            get {
                return ResourceManager.GetString("RadErgoWidePASirenSirenPAAfterReset_A9140_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWidePASirenSirenPAAfterReset_A9140_2
        /// </summary>
        public static string RadErgoWidePASirenSirenPAAfterReset_A9140_2 {
            get {
                return ResourceManager.GetString("RadErgoWidePASirenSirenPAAfterReset_A9140_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadErgoWidePASirenSirenPAAfterReset_A9140_3
        /// </summary>
        public static string RadErgoWidePASirenSirenPAAfterReset_A9140_3 {
            get {
                return ResourceManager.GetString("RadErgoWidePASirenSirenPAAfterReset_A9140_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551
        /// </summary>
        public static string RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551 {
            get {
                return ResourceManager.GetString("RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552
        /// </summary>
        public static string RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552 {
            get {
                return ResourceManager.GetString("RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radio_Configuration_ASKRule_Mismatch
        /// </summary>
        public static string Radio_Configuration_ASKRule_Mismatch {
            get {
                return ResourceManager.GetString("Radio_Configuration_ASKRule_Mismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioErgoConfigACActionType_A42871_1
        /// </summary>
        public static string RadioErgoConfigACActionType_A42871_1 {
            get {
                return ResourceManager.GetString("RadioErgoConfigACActionType_A42871_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioErgoConfigACActionType_A42871_2
        /// </summary>
        public static string RadioErgoConfigACActionType_A42871_2 {
            get {
                return ResourceManager.GetString("RadioErgoConfigACActionType_A42871_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioErgonomicsWide_RadErgoWideAdvancedPowerUpOnLastSelectedZoneandChannel_A8787_1
        /// </summary>
        public static string RadioErgonomicsWide_RadErgoWideAdvancedPowerUpOnLastSelectedZoneandChannel_A8787_1 {
            get {
                return ResourceManager.GetString("RadioErgonomicsWide_RadErgoWideAdvancedPowerUpOnLastSelectedZoneandChannel_A8787_1" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioErgonomicsWide_RadErgoWideControlHeadAggregateCableLength_A38456_1
        /// </summary>
        public static string RadioErgonomicsWide_RadErgoWideControlHeadAggregateCableLength_A38456_1 {
            get {
                return ResourceManager.GetString("RadioErgonomicsWide_RadErgoWideControlHeadAggregateCableLength_A38456_1" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioErgonomicsWide_RadErgoWideControlHeadMultiControlHead_A8550_1
        /// </summary>
        public static string RadioErgonomicsWide_RadErgoWideControlHeadMultiControlHead_A8550_1 {
            get {
                return ResourceManager.GetString("RadioErgonomicsWide_RadErgoWideControlHeadMultiControlHead_A8550_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioErgonomicsWide_RadErgoWideHornandLightsHornLights_A8206_1
        /// </summary>
        public static string RadioErgonomicsWide_RadErgoWideHornandLightsHornLights_A8206_1 {
            get {
                return ResourceManager.GetString("RadioErgonomicsWide_RadErgoWideHornandLightsHornLights_A8206_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioErgonomicsWide_RadErgoWidePASirenSirenOperation_A9139_1
        /// </summary>
        public static string RadioErgonomicsWide_RadErgoWidePASirenSirenOperation_A9139_1 {
            get {
                return ResourceManager.GetString("RadioErgonomicsWide_RadErgoWidePASirenSirenOperation_A9139_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioLockPasswordLengthBasedOnPCIValidity_1
        /// </summary>
        public static string RadioLockPasswordLengthBasedOnPCIValidity_1 {
            get {
                return ResourceManager.GetString("RadioLockPasswordLengthBasedOnPCIValidity_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_AnalogBanalanceAcc_1
        /// </summary>
        public static string RadioProfiles_AnalogBanalanceAcc_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_AnalogBanalanceAcc_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_ExtMicNsRdGenACCESSORYAUTOMINGAINVECTOR_42687_1
        /// </summary>
        public static string RadioProfiles_ExtMicNsRdGenACCESSORYAUTOMINGAINVECTOR_42687_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_ExtMicNsRdGenACCESSORYAUTOMINGAINVECTOR_42687_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_ExtMicNsRdGenACCESSORYAUTONOISEBOUNDSDBQ8_42686_1
        /// </summary>
        public static string RadioProfiles_ExtMicNsRdGenACCESSORYAUTONOISEBOUNDSDBQ8_42686_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_ExtMicNsRdGenACCESSORYAUTONOISEBOUNDSDBQ8_42686_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_ExtMicNsRdGenACCESSORYAUTORELAXTIONBOUNDS_42688_1
        /// </summary>
        public static string RadioProfiles_ExtMicNsRdGenACCESSORYAUTORELAXTIONBOUNDS_42688_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_ExtMicNsRdGenACCESSORYAUTORELAXTIONBOUNDS_42688_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_FieldValueDoesNotMatchTheGroupSettingDefinedValue_1
        /// </summary>
        public static string RadioProfiles_FieldValueDoesNotMatchTheGroupSettingDefinedValue_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_FieldValueDoesNotMatchTheGroupSettingDefinedValue_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_IntelligentLightingDisableCallNotification_1
        /// </summary>
        public static string RadioProfiles_IntelligentLightingDisableCallNotification_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_IntelligentLightingDisableCallNotification_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_IntelligentLightingDisableCriticalNotification_1
        /// </summary>
        public static string RadioProfiles_IntelligentLightingDisableCriticalNotification_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_IntelligentLightingDisableCriticalNotification_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_IntelligentLightingDisableEmergencyNotification_1
        /// </summary>
        public static string RadioProfiles_IntelligentLightingDisableEmergencyNotification_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_IntelligentLightingDisableEmergencyNotification_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_IntMicNsRdGenRADIOAUTOMINGAINVECTOR_42677_1
        /// </summary>
        public static string RadioProfiles_IntMicNsRdGenRADIOAUTOMINGAINVECTOR_42677_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_IntMicNsRdGenRADIOAUTOMINGAINVECTOR_42677_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_IntMicNsRdGenRADIOAUTONOISEBOUNDSDBQ8_42676_1
        /// </summary>
        public static string RadioProfiles_IntMicNsRdGenRADIOAUTONOISEBOUNDSDBQ8_42676_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_IntMicNsRdGenRADIOAUTONOISEBOUNDSDBQ8_42676_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_IntMicNsRdGenRADIOAUTORELAXTIONBOUNDS_42678_1
        /// </summary>
        public static string RadioProfiles_IntMicNsRdGenRADIOAUTORELAXTIONBOUNDS_42678_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_IntMicNsRdGenRADIOAUTORELAXTIONBOUNDS_42678_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_MinimumAlertToneVolume_1
        /// </summary>
        public static string RadioProfiles_MinimumAlertToneVolume_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_MinimumAlertToneVolume_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_NoiseReductionExternalMicBackgroundNoiseReductionLevel_1
        /// </summary>
        public static string RadioProfiles_NoiseReductionExternalMicBackgroundNoiseReductionLevel_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_NoiseReductionExternalMicBackgroundNoiseReductionLevel_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_NoiseReductionExternalMicBackgroundNoiseReductionLevel_2
        /// </summary>
        public static string RadioProfiles_NoiseReductionExternalMicBackgroundNoiseReductionLevel_2 {
            get {
                return ResourceManager.GetString("RadioProfiles_NoiseReductionExternalMicBackgroundNoiseReductionLevel_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_NoRadioWide
        /// </summary>
        public static string RadioProfiles_NoRadioWide {
            get {
                return ResourceManager.GetString("RadioProfiles_NoRadioWide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_PermanentDisableTxRxLED_1
        /// </summary>
        public static string RadioProfiles_PermanentDisableTxRxLED_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_PermanentDisableTxRxLED_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_PermanentFrontDisplayBacklight_1
        /// </summary>
        public static string RadioProfiles_PermanentFrontDisplayBacklight_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_PermanentFrontDisplayBacklight_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_RadProfAudioSettingsAnalogAGC2_A7439_1
        /// </summary>
        public static string RadioProfiles_RadProfAudioSettingsAnalogAGC2_A7439_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_RadProfAudioSettingsAnalogAGC2_A7439_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_1
        /// </summary>
        public static string RadioProfiles_RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection" +
                        "_A22292_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_2
        /// </summary>
        public static string RadioProfiles_RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection_A22292_2 {
            get {
                return ResourceManager.GetString("RadioProfiles_RadProfAudioSettingsInternalMicGeneralNoiseReductionLevelSelection" +
                        "_A22292_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_1
        /// </summary>
        public static string RadioProfiles_RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A22194_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_RadProfAudioSettingsInternalMicWindNoiseReductionLevelSelection_A" +
                        "22194_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_RadProfExternalMicWindNoiseReductionLevelSelection_A21511_1
        /// </summary>
        public static string RadioProfiles_RadProfExternalMicWindNoiseReductionLevelSelection_A21511_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_RadProfExternalMicWindNoiseReductionLevelSelection_A21511_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_SurveillanceModeDisableLights_1
        /// </summary>
        public static string RadioProfiles_SurveillanceModeDisableLights_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_SurveillanceModeDisableLights_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_TxDigitalAnalogBalance_1
        /// </summary>
        public static string RadioProfiles_TxDigitalAnalogBalance_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_TxDigitalAnalogBalance_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioProfiles_VolumeControlMinimumAudioVolume_1
        /// </summary>
        public static string RadioProfiles_VolumeControlMinimumAudioVolume_1 {
            get {
                return ResourceManager.GetString("RadioProfiles_VolumeControlMinimumAudioVolume_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideGeneralBTDUNPeerIPAddress_A41123_1
        /// </summary>
        public static string Radios_DataWideGeneralBTDUNPeerIPAddress_A41123_1 {
            get {
                return ResourceManager.GetString("Radios_DataWideGeneralBTDUNPeerIPAddress_A41123_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideGeneralBTDUNPeerIPAddress_A41123_2
        /// </summary>
        public static string Radios_DataWideGeneralBTDUNPeerIPAddress_A41123_2 {
            get {
                return ResourceManager.GetString("Radios_DataWideGeneralBTDUNPeerIPAddress_A41123_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideGeneralBTDUNPeerIPAddress_A41123_3
        /// </summary>
        public static string Radios_DataWideGeneralBTDUNPeerIPAddress_A41123_3 {
            get {
                return ResourceManager.GetString("Radios_DataWideGeneralBTDUNPeerIPAddress_A41123_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideGeneralPeerIPAddress1_A8524_1
        /// </summary>
        public static string Radios_DataWideGeneralPeerIPAddress1_A8524_1 {
            get {
                return ResourceManager.GetString("Radios_DataWideGeneralPeerIPAddress1_A8524_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideGeneralPeerIPAddress1_A8524_2
        /// </summary>
        public static string Radios_DataWideGeneralPeerIPAddress1_A8524_2 {
            get {
                return ResourceManager.GetString("Radios_DataWideGeneralPeerIPAddress1_A8524_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideGeneralPeerIPAddress1_A8524_3
        /// </summary>
        public static string Radios_DataWideGeneralPeerIPAddress1_A8524_3 {
            get {
                return ResourceManager.GetString("Radios_DataWideGeneralPeerIPAddress1_A8524_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideGeneralSubscriberIPAddress1_A9222_1
        /// </summary>
        public static string Radios_DataWideGeneralSubscriberIPAddress1_A9222_1 {
            get {
                return ResourceManager.GetString("Radios_DataWideGeneralSubscriberIPAddress1_A9222_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideGeneralSubscriberIPAddress1_A9222_2
        /// </summary>
        public static string Radios_DataWideGeneralSubscriberIPAddress1_A9222_2 {
            get {
                return ResourceManager.GetString("Radios_DataWideGeneralSubscriberIPAddress1_A9222_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideWiFiNetworkEncryptedNetworkPassword_42517_1
        /// </summary>
        public static string Radios_DataWideWiFiNetworkEncryptedNetworkPassword_42517_1 {
            get {
                return ResourceManager.GetString("Radios_DataWideWiFiNetworkEncryptedNetworkPassword_42517_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideWiFiNetworkEncryptedNetworkPassword_42517_2
        /// </summary>
        public static string Radios_DataWideWiFiNetworkEncryptedNetworkPassword_42517_2 {
            get {
                return ResourceManager.GetString("Radios_DataWideWiFiNetworkEncryptedNetworkPassword_42517_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideWiFiNetworkSSID_42519_1
        /// </summary>
        public static string Radios_DataWideWiFiNetworkSSID_42519_1 {
            get {
                return ResourceManager.GetString("Radios_DataWideWiFiNetworkSSID_42519_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_DataWideWiFiNetworkSSID_42519_2
        /// </summary>
        public static string Radios_DataWideWiFiNetworkSSID_42519_2 {
            get {
                return ResourceManager.GetString("Radios_DataWideWiFiNetworkSSID_42519_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_RadInfoGeneralSerialNumber_A9122_1
        /// </summary>
        public static string Radios_RadInfoGeneralSerialNumber_A9122_1 {
            get {
                return ResourceManager.GetString("Radios_RadInfoGeneralSerialNumber_A9122_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_RadioIP_1
        /// </summary>
        public static string Radios_RadioIP_1 {
            get {
                return ResourceManager.GetString("Radios_RadioIP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_RadioIP_2
        /// </summary>
        public static string Radios_RadioIP_2 {
            get {
                return ResourceManager.GetString("Radios_RadioIP_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_RadWideUserInformationandPasswordsSoftIDUsername_A9169_1
        /// </summary>
        public static string Radios_RadWideUserInformationandPasswordsSoftIDUsername_A9169_1 {
            get {
                return ResourceManager.GetString("Radios_RadWideUserInformationandPasswordsSoftIDUsername_A9169_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_RadWideUserInformationandPINPassword_41303_1
        /// </summary>
        public static string Radios_RadWideUserInformationandPINPassword_41303_1 {
            get {
                return ResourceManager.GetString("Radios_RadWideUserInformationandPINPassword_41303_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_RadWideUserInformationandPINPassword_41303_2
        /// </summary>
        public static string Radios_RadWideUserInformationandPINPassword_41303_2 {
            get {
                return ResourceManager.GetString("Radios_RadWideUserInformationandPINPassword_41303_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_RadWideUserInformationandUserLoginUnitID_41306_2
        /// </summary>
        public static string Radios_RadWideUserInformationandUserLoginUnitID_41306_2 {
            get {
                return ResourceManager.GetString("Radios_RadWideUserInformationandUserLoginUnitID_41306_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_RC_RADIOALIAS_1
        /// </summary>
        public static string Radios_RC_RADIOALIAS_1 {
            get {
                return ResourceManager.GetString("Radios_RC_RADIOALIAS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding Radios_RC_RadioID_CAI_IP_Dep_1
        /// </summary>
        public static string Radios_RC_RadioID_CAI_IP_Dep_1 {
            get {
                return ResourceManager.GetString("Radios_RC_RadioID_CAI_IP_Dep_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_InputFeature_1
        /// </summary>
        public static string RadioVIP_InputFeature_1 {
            get {
                return ResourceManager.GetString("RadioVIP_InputFeature_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_InputFeature_2
        /// </summary>
        public static string RadioVIP_InputFeature_2 {
            get {
                return ResourceManager.GetString("RadioVIP_InputFeature_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_InputFeature_3
        /// </summary>
        public static string RadioVIP_InputFeature_3 {
            get {
                return ResourceManager.GetString("RadioVIP_InputFeature_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_1
        /// </summary>
        public static string RadioVIP_OutputFeature_1 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_10
        /// </summary>
        public static string RadioVIP_OutputFeature_10 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_11
        /// </summary>
        public static string RadioVIP_OutputFeature_11 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_12
        /// </summary>
        public static string RadioVIP_OutputFeature_12 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_13
        /// </summary>
        public static string RadioVIP_OutputFeature_13 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_14
        /// </summary>
        public static string RadioVIP_OutputFeature_14 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_15
        /// </summary>
        public static string RadioVIP_OutputFeature_15 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_16
        /// </summary>
        public static string RadioVIP_OutputFeature_16 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_2
        /// </summary>
        public static string RadioVIP_OutputFeature_2 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string for error message corresponding RadioVIP_OutputFeature_3
        /// </summary>
        public static string RadioVIP_OutputFeature_3 {
            get {
                return ResourceManager.GetString("RadioVIP_OutputFeature_3", resourceCulture);
            }
        }
    }
}
