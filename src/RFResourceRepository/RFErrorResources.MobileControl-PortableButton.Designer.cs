namespace RFResourceRepository {
    public partial class RFErrorResources {

        public static string MobileControl_CHO3DataButtonConvIndex_A41419_4 {
            get {
                return ResourceManager.GetString("MobileControl_CHO3DataButtonConvIndex_A41419_4", resourceCulture);
            }
        }

        public static string MobileControl_CHO3DataButtonConvIndex_A41419_5 {
            get {
                return ResourceManager.GetString("MobileControl_CHO3DataButtonConvIndex_A41419_5", resourceCulture);
            }
        }

        public static string MobileControl_CHO3DataButtonConvIndex_A41419_6 {
            get {
                return ResourceManager.GetString("MobileControl_CHO3DataButtonConvIndex_A41419_6", resourceCulture);
            }
        }

        public static string MobileControl_DataButtons_ConventionalFeature_1 {
            get {
                return ResourceManager.GetString("MobileControl_DataButtons_ConventionalFeature_1", resourceCulture);
            }
        }

        public static string MobileControl_DataButtons_ConventionalFeature_2 {
            get {
                return ResourceManager.GetString("MobileControl_DataButtons_ConventionalFeature_2", resourceCulture);
            }
        }

        public static string MobileConvMenuItems_ConventionalSelectedMenuItem_1 {
            get {
                return ResourceManager.GetString("MobileConvMenuItems_ConventionalSelectedMenuItem_1", resourceCulture);
            }
        }

        public static string MobileConvMenuItems_ConventionalSelectedMenuItem_2 {
            get {
                return ResourceManager.GetString("MobileConvMenuItems_ConventionalSelectedMenuItem_2", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Feature_1 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Feature_1", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Feature_2 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Feature_2", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Feature_3 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Feature_3", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Feature_4 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Feature_4", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Feature_5 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Feature_5", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Feature_6 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Feature_6", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Feature_7 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Feature_7", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Feature_8 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Feature_8", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Index_1 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Index_1", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Index_2 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Index_2", resourceCulture);
            }
        }

        public static string MobileKeypadButton_Prepend_Index_1 {
            get {
                return ResourceManager.GetString("MobileKeypadButton_Prepend_Index_1", resourceCulture);
            }
        }

        public static string MobileMFKAssignmentControl_Feature_1 {
            get {
                return ResourceManager.GetString("MobileMFKAssignmentControl_Feature_1", resourceCulture);
            }
        }

        public static string MobileMFKAssignmentControl_Feature_2 {
            get {
                return ResourceManager.GetString("MobileMFKAssignmentControl_Feature_2", resourceCulture);
            }
        }

        public static string MobileMFKAssignmentControl_Feature_3 {
            get {
                return ResourceManager.GetString("MobileMFKAssignmentControl_Feature_3", resourceCulture);
            }
        }

        public static string MobileMFKAssignmentControl_Feature_4 {
            get {
                return ResourceManager.GetString("MobileMFKAssignmentControl_Feature_4", resourceCulture);
            }
        }

        public static string MobileTrunkingMenuItems_ConventionalSelectedMenuItem_1 {
            get {
                return ResourceManager.GetString("MobileTrunkingMenuItems_ConventionalSelectedMenuItem_1", resourceCulture);
            }
        }

        public static string Network_DHCP {
            get {
                return ResourceManager.GetString("Network_DHCP", resourceCulture);
            }
        }

        public static string Network_ForwardtoPC {
            get {
                return ResourceManager.GetString("Network_ForwardtoPC", resourceCulture);
            }
        }

        public static string Network_RC_BTPPFXPINHSP_1 {
            get {
                return ResourceManager.GetString("Network_RC_BTPPFXPINHSP_1", resourceCulture);
            }
        }

        public static string Network_RC_RemoteHSPAddress {
            get {
                return ResourceManager.GetString("Network_RC_RemoteHSPAddress", resourceCulture);
            }
        }

        public static string Network_WifiIP1 {
            get {
                return ResourceManager.GetString("Network_WifiIP1", resourceCulture);
            }
        }

        public static string Network_WifiPasswordCannotBeEmpty {
            get {
                return ResourceManager.GetString("Network_WifiPasswordCannotBeEmpty", resourceCulture);
            }
        }

        public static string Network_WifiPhase2AuthenticationInvalid {
            get {
                return ResourceManager.GetString("Network_WifiPhase2AuthenticationInvalid", resourceCulture);
            }
        }

        public static string Network_WifiSSIDisTooLong {
            get {
                return ResourceManager.GetString("Network_WifiSSIDisTooLong", resourceCulture);
            }
        }

        public static string NumberKeyQuickContactAccessItems_PGK_UCLITEM_1 {
            get {
                return ResourceManager.GetString("NumberKeyQuickContactAccessItems_PGK_UCLITEM_1", resourceCulture);
            }
        }

        public static string NumberKeyQuickContactAccessItems_PGK_UCLITEM_2 {
            get {
                return ResourceManager.GetString("NumberKeyQuickContactAccessItems_PGK_UCLITEM_2", resourceCulture);
            }
        }

        public static string NumberKeyQuickContactAccessItems_PGK_UCLITEM_3 {
            get {
                return ResourceManager.GetString("NumberKeyQuickContactAccessItems_PGK_UCLITEM_3", resourceCulture);
            }
        }

        public static string NumberKeyQuickContactAccessItems_PGK_UCLITEM_4 {
            get {
                return ResourceManager.GetString("NumberKeyQuickContactAccessItems_PGK_UCLITEM_4", resourceCulture);
            }
        }

        public static string O3HHCHButton_ConvAndTrkFeature_1 {
            get {
                return ResourceManager.GetString("O3HHCHButton_ConvAndTrkFeature_1", resourceCulture);
            }
        }

        public static string O3HHCHButton_ConvAndTrkFeature_2 {
            get {
                return ResourceManager.GetString("O3HHCHButton_ConvAndTrkFeature_2", resourceCulture);
            }
        }

        public static string O3HHCHButton_ConvAndTrkFeature_3 {
            get {
                return ResourceManager.GetString("O3HHCHButton_ConvAndTrkFeature_3", resourceCulture);
            }
        }

        public static string O3HHCHButton_ConvAndTrkFeature_4 {
            get {
                return ResourceManager.GetString("O3HHCHButton_ConvAndTrkFeature_4", resourceCulture);
            }
        }

        public static string O9BottomFuncPgmBtn_Index_1 {
            get {
                return ResourceManager.GetString("O9BottomFuncPgmBtn_Index_1", resourceCulture);
            }
        }

        public static string O9BottomFuncPgmBtn_Index_2 {
            get {
                return ResourceManager.GetString("O9BottomFuncPgmBtn_Index_2", resourceCulture);
            }
        }

        public static string O9BottomFuncPgmBtn_Index_3 {
            get {
                return ResourceManager.GetString("O9BottomFuncPgmBtn_Index_3", resourceCulture);
            }
        }

        public static string O9BottomFuncPgmBtn_Index_4 {
            get {
                return ResourceManager.GetString("O9BottomFuncPgmBtn_Index_4", resourceCulture);
            }
        }

        public static string O9BottomFuncPgmBtn_Index_5 {
            get {
                return ResourceManager.GetString("O9BottomFuncPgmBtn_Index_5", resourceCulture);
            }
        }

        public static string O9BottomFuncPgmBtn_Index_6 {
            get {
                return ResourceManager.GetString("O9BottomFuncPgmBtn_Index_6", resourceCulture);
            }
        }

        public static string O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_1 {
            get {
                return ResourceManager.GetString("O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_1", resourceCulture);
            }
        }

        public static string O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_2 {
            get {
                return ResourceManager.GetString("O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_2", resourceCulture);
            }
        }

        public static string O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_3 {
            get {
                return ResourceManager.GetString("O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_3", resourceCulture);
            }
        }

        public static string O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_4 {
            get {
                return ResourceManager.GetString("O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_4", resourceCulture);
            }
        }

        public static string O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_5 {
            get {
                return ResourceManager.GetString("O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_5", resourceCulture);
            }
        }

        public static string O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_6 {
            get {
                return ResourceManager.GetString("O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_6", resourceCulture);
            }
        }

        public static string O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_7 {
            get {
                return ResourceManager.GetString("O9BottomFunctionButton_CHO9BottomFunctionButtonFeature_A36664_7", resourceCulture);
            }
        }

        public static string O9DirectionalButtons_Feature_1 {
            get {
                return ResourceManager.GetString("O9DirectionalButtons_Feature_1", resourceCulture);
            }
        }

        public static string O9DirectionalButtons_Feature_2 {
            get {
                return ResourceManager.GetString("O9DirectionalButtons_Feature_2", resourceCulture);
            }
        }

        public static string O9DirectionalButtons_Index_1 {
            get {
                return ResourceManager.GetString("O9DirectionalButtons_Index_1", resourceCulture);
            }
        }

        public static string O9DirectionalButtons_Index_2 {
            get {
                return ResourceManager.GetString("O9DirectionalButtons_Index_2", resourceCulture);
            }
        }

        public static string O9DirectionalButtons_Index_3 {
            get {
                return ResourceManager.GetString("O9DirectionalButtons_Index_3", resourceCulture);
            }
        }

        public static string O9DirectionalButtons_Index_4 {
            get {
                return ResourceManager.GetString("O9DirectionalButtons_Index_4", resourceCulture);
            }
        }

        public static string O9DirectionalButtons_Prepend_Index_1 {
            get {
                return ResourceManager.GetString("O9DirectionalButtons_Prepend_Index_1", resourceCulture);
            }
        }

        public static string O9ResponseSelector_Index_1 {
            get {
                return ResourceManager.GetString("O9ResponseSelector_Index_1", resourceCulture);
            }
        }

        public static string O9ResponseSelector_Index_2 {
            get {
                return ResourceManager.GetString("O9ResponseSelector_Index_2", resourceCulture);
            }
        }

        public static string O9ResponseSelector_Index_3 {
            get {
                return ResourceManager.GetString("O9ResponseSelector_Index_3", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_Feature_1 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_Feature_1", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_Feature_2 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_Feature_2", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_Feature_3 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_Feature_3", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_Feature_4 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_Feature_4", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_Feature_5 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_Feature_5", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_Feature_6 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_Feature_6", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_Feature_7 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_Feature_7", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_Feature_8 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_Feature_8", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_StsMsgIndex_1 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_StsMsgIndex_1", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_StsMsgIndex_2 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_StsMsgIndex_2", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_StsMsgIndex_3 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_StsMsgIndex_3", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_StsMsgIndex_4 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_StsMsgIndex_4", resourceCulture);
            }
        }

        public static string O9TopFunctionPgmmbleBtn_TrunkingZone_1 {
            get {
                return ResourceManager.GetString("O9TopFunctionPgmmbleBtn_TrunkingZone_1", resourceCulture);
            }
        }

        public static string O9TopFunctionProgrammableButton_CHO9CnvTopFunctionButtonLabelLine1_A36626_1 {
            get {
                return ResourceManager.GetString("O9TopFunctionProgrammableButton_CHO9CnvTopFunctionButtonLabelLine1_A36626_1", resourceCulture);
            }
        }

        public static string O9TopFunctionProgrammableButton_CHO9CnvTopFunctionButtonLabelLine2_A36627_1 {
            get {
                return ResourceManager.GetString("O9TopFunctionProgrammableButton_CHO9CnvTopFunctionButtonLabelLine2_A36627_1", resourceCulture);
            }
        }

        public static string O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_1 {
            get {
                return ResourceManager.GetString("O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_1", resourceCulture);
            }
        }

        public static string O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_2 {
            get {
                return ResourceManager.GetString("O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_2", resourceCulture);
            }
        }

        public static string O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_3 {
            get {
                return ResourceManager.GetString("O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_3", resourceCulture);
            }
        }

        public static string O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_4 {
            get {
                return ResourceManager.GetString("O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_4", resourceCulture);
            }
        }

        public static string O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_5 {
            get {
                return ResourceManager.GetString("O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_5", resourceCulture);
            }
        }

        public static string O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_6 {
            get {
                return ResourceManager.GetString("O9TopFunctionProgrammableButton_O9CHCnvTopFunctionButtonIndex_A36634_6", resourceCulture);
            }
        }

        public static string O9TopFunctionProgrammableButton_TopFunctionBtnCnvZone_A36942_1 {
            get {
                return ResourceManager.GetString("O9TopFunctionProgrammableButton_TopFunctionBtnCnvZone_A36942_1", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_CALLTYPE_1 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_CALLTYPE_1", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_CALLTYPE_2 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_CALLTYPE_2", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_CALLTYPE_3 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_CALLTYPE_3", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_CALLTYPE_4 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_CALLTYPE_4", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_CALLTYPE_5 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_CALLTYPE_5", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_CALLTYPE_6 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_CALLTYPE_6", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_CALLTYPE_7 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_CALLTYPE_7", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_CALLTYPE_8 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_CALLTYPE_8", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_HMREVTITEM_1 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_HMREVTITEM_1", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_HMREVTITEM_2 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_HMREVTITEM_2", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_HMREVTITEM_Zone_1 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_HMREVTITEM_Zone_1", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_HMREVTITEM_Zone_2 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_HMREVTITEM_Zone_2", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_UCLITEM_1 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_UCLITEM_1", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_UCLITEM_2 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_UCLITEM_2", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_UCLITEM_3 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_UCLITEM_3", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_UCLITEM_4 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_UCLITEM_4", resourceCulture);
            }
        }

        public static string OneTouchAccessItems_OTC_UCLITEM_5 {
            get {
                return ResourceManager.GetString("OneTouchAccessItems_OTC_UCLITEM_5", resourceCulture);
            }
        }

        public static string OTACItem_CnvWideASTROOTACChannel_A8629_1 {
            get {
                return ResourceManager.GetString("OTACItem_CnvWideASTROOTACChannel_A8629_1", resourceCulture);
            }
        }

        public static string OTACItem_CnvWideASTROOTACChannel_A8629_2 {
            get {
                return ResourceManager.GetString("OTACItem_CnvWideASTROOTACChannel_A8629_2", resourceCulture);
            }
        }

        public static string OTACItem_CnvWideASTROOTACZone_A8645_1 {
            get {
                return ResourceManager.GetString("OTACItem_CnvWideASTROOTACZone_A8645_1", resourceCulture);
            }
        }

        public static string OTAPAuthenticationKey_Invalid {
            get {
                return ResourceManager.GetString("OTAPAuthenticationKey_Invalid", resourceCulture);
            }
        }

        public static string OTAPAuthenticationKey_KeyAliasInvalid {
            get {
                return ResourceManager.GetString("OTAPAuthenticationKey_KeyAliasInvalid", resourceCulture);
            }
        }

        public static string OTAPAuthenticationKey_KeyIDInvalid {
            get {
                return ResourceManager.GetString("OTAPAuthenticationKey_KeyIDInvalid", resourceCulture);
            }
        }

        public static string OTAPAuthenticationKey_KeyValueInvalid {
            get {
                return ResourceManager.GetString("OTAPAuthenticationKey_KeyValueInvalid", resourceCulture);
            }
        }

        public static string OTARKeys_OPC_OTARACTIVETEKKID_AboveMax {
            get {
                return ResourceManager.GetString("OTARKeys_OPC_OTARACTIVETEKKID_AboveMax", resourceCulture);
            }
        }

        public static string OTARKeys_OPC_OTARACTIVETEKKID_BelowMin {
            get {
                return ResourceManager.GetString("OTARKeys_OPC_OTARACTIVETEKKID_BelowMin", resourceCulture);
            }
        }

        public static string OTARKeys_OPC_OTARACTIVETEKKID_HiddenString {
            get {
                return ResourceManager.GetString("OTARKeys_OPC_OTARACTIVETEKKID_HiddenString", resourceCulture);
            }
        }

        public static string PASirenButtons_CHO9PASirenButtonsFeature_A41540_1 {
            get {
                return ResourceManager.GetString("PASirenButtons_CHO9PASirenButtonsFeature_A41540_1", resourceCulture);
            }
        }

        public static string PASirenButtons_CHO9PASirenButtonsFeature_A41540_2 {
            get {
                return ResourceManager.GetString("PASirenButtons_CHO9PASirenButtonsFeature_A41540_2", resourceCulture);
            }
        }

        public static string PASirenButtons_CHO9PASirenButtonsFeature_A41540_3 {
            get {
                return ResourceManager.GetString("PASirenButtons_CHO9PASirenButtonsFeature_A41540_3", resourceCulture);
            }
        }

        public static string PASirenButtons_CHO9PASirenButtonsFeature_A41540_4 {
            get {
                return ResourceManager.GetString("PASirenButtons_CHO9PASirenButtonsFeature_A41540_4", resourceCulture);
            }
        }

        public static string PASirenButtons_CHO9PASirenButtonsFeature_A41540_5 {
            get {
                return ResourceManager.GetString("PASirenButtons_CHO9PASirenButtonsFeature_A41540_5", resourceCulture);
            }
        }

        public static string PASirenButtons_CHO9PASirenButtonsFeature_A41540_6 {
            get {
                return ResourceManager.GetString("PASirenButtons_CHO9PASirenButtonsFeature_A41540_6", resourceCulture);
            }
        }

        public static string PBBAPNMandatoryFields_Invalid {
            get {
                return ResourceManager.GetString("PBBAPNMandatoryFields_Invalid", resourceCulture);
            }
        }

        public static string PBBWhiteListFields_Invalid {
            get {
                return ResourceManager.GetString("PBBWhiteListFields_Invalid", resourceCulture);
            }
        }

        public static string PBBWiFiEncryption_1 {
            get {
                return ResourceManager.GetString("PBBWiFiEncryption_1", resourceCulture);
            }
        }

        public static string PBBWiFiEncryption_2 {
            get {
                return ResourceManager.GetString("PBBWiFiEncryption_2", resourceCulture);
            }
        }

        public static string PBBWiFiEncryption_3 {
            get {
                return ResourceManager.GetString("PBBWiFiEncryption_3", resourceCulture);
            }
        }

        public static string PBBWiFiPassword_1 {
            get {
                return ResourceManager.GetString("PBBWiFiPassword_1", resourceCulture);
            }
        }

        public static string PBBWiFiPassword_2 {
            get {
                return ResourceManager.GetString("PBBWiFiPassword_2", resourceCulture);
            }
        }

        public static string PBBWiFiPassword_3 {
            get {
                return ResourceManager.GetString("PBBWiFiPassword_3", resourceCulture);
            }
        }

        public static string PBBWiFiSSID_1 {
            get {
                return ResourceManager.GetString("PBBWiFiSSID_1", resourceCulture);
            }
        }

        public static string PBBWiFiSSID_2 {
            get {
                return ResourceManager.GetString("PBBWiFiSSID_2", resourceCulture);
            }
        }

        public static string PBBWiFiSSID_3 {
            get {
                return ResourceManager.GetString("PBBWiFiSSID_3", resourceCulture);
            }
        }

        public static string PCRContacts_Record_1 {
            get {
                return ResourceManager.GetString("PCRContacts_Record_1", resourceCulture);
            }
        }

        public static string PCRContacts_Record_2 {
            get {
                return ResourceManager.GetString("PCRContacts_Record_2", resourceCulture);
            }
        }

        public static string PCRLanguageList_Dup_LanguageID {
            get {
                return ResourceManager.GetString("PCRLanguageList_Dup_LanguageID", resourceCulture);
            }
        }

        public static string PCRLanguageList_Invalid_LanguageID {
            get {
                return ResourceManager.GetString("PCRLanguageList_Invalid_LanguageID", resourceCulture);
            }
        }

        public static string PerAccList_RadioErgoConfigACReference_A42911_1 {
            get {
                return ResourceManager.GetString("PerAccList_RadioErgoConfigACReference_A42911_1", resourceCulture);
            }
        }

        public static string PhoneSystem_BRPC_DPPPRECFGCALLTYPE_1 {
            get {
                return ResourceManager.GetString("PhoneSystem_BRPC_DPPPRECFGCALLTYPE_1", resourceCulture);
            }
        }

        public static string PhoneSystem_DTMFCLELL_DEACCCODE_1 {
            get {
                return ResourceManager.GetString("PhoneSystem_DTMFCLELL_DEACCCODE_1", resourceCulture);
            }
        }

        public static string PhoneSystems_DTMFCLELL_ACCCODE_1 {
            get {
                return ResourceManager.GetString("PhoneSystems_DTMFCLELL_ACCCODE_1", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_1 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_1", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_10 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_10", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_11 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_11", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_12 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_12", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_13 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_13", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_14 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_14", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_15 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_15", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_16 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_16", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_17 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_17", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_2 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_2", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_3 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_3", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_4 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_4", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_5 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_5", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_6 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_6", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_7 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_7", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_8 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_8", resourceCulture);
            }
        }

        public static string PortableButton_BtnGeneralConventionalFeature_A19544_9 {
            get {
                return ResourceManager.GetString("PortableButton_BtnGeneralConventionalFeature_A19544_9", resourceCulture);
            }
        }
    }
}
