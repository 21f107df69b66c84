namespace RFResourceRepository {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class RFResources {
        
        public static string ID_Set_EnhancedPrivacyKeys {
            get {
                return ResourceManager.GetString("ID_Set_EnhancedPrivacyKeys", resourceCulture);
            }
        }
        
        public static string ID_Set_ExternalMicNoiseReductionProfile {
            get {
                return ResourceManager.GetString("ID_Set_ExternalMicNoiseReductionProfile", resourceCulture);
            }
        }
        
        public static string ID_Set_FactoryOverrides {
            get {
                return ResourceManager.GetString("ID_Set_FactoryOverrides", resourceCulture);
            }
        }
        
        public static string ID_Set_FCCNarrowBandingFrequencySplit {
            get {
                return ResourceManager.GetString("ID_Set_FCCNarrowBandingFrequencySplit", resourceCulture);
            }
        }
        
        public static string ID_Set_FiveToneCalls {
            get {
                return ResourceManager.GetString("ID_Set_FiveToneCalls", resourceCulture);
            }
        }
        
        public static string ID_Set_FiveToneSystems {
            get {
                return ResourceManager.GetString("ID_Set_FiveToneSystems", resourceCulture);
            }
        }
        
        public static string ID_Set_FlexibleCapacityPlusRXGroupList {
            get {
                return ResourceManager.GetString("ID_Set_FlexibleCapacityPlusRXGroupList", resourceCulture);
            }
        }
        
        public static string ID_Set_FlexibleCapacityPlusRXGroupListItems {
            get {
                return ResourceManager.GetString("ID_Set_FlexibleCapacityPlusRXGroupListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_FlexibleDMR3RXGroupList {
            get {
                return ResourceManager.GetString("ID_Set_FlexibleDMR3RXGroupList", resourceCulture);
            }
        }
        
        public static string ID_Set_GeneralSettings {
            get {
                return ResourceManager.GetString("ID_Set_GeneralSettings", resourceCulture);
            }
        }
        
        public static string ID_Set_GlobalFrequencyOptions {
            get {
                return ResourceManager.GetString("ID_Set_GlobalFrequencyOptions", resourceCulture);
            }
        }
        
        public static string ID_Set_GlobalNoiseReductionList {
            get {
                return ResourceManager.GetString("ID_Set_GlobalNoiseReductionList", resourceCulture);
            }
        }
        
        public static string ID_Set_IDDisplayTable {
            get {
                return ResourceManager.GetString("ID_Set_IDDisplayTable", resourceCulture);
            }
        }
        
        public static string ID_Set_IndividualIdTones {
            get {
                return ResourceManager.GetString("ID_Set_IndividualIdTones", resourceCulture);
            }
        }
        
        public static string ID_Set_IndoorLocations {
            get {
                return ResourceManager.GetString("ID_Set_IndoorLocations", resourceCulture);
            }
        }
        
        public static string ID_Set_IndoorLocationsListItems {
            get {
                return ResourceManager.GetString("ID_Set_IndoorLocationsListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_InternalMicNoiseReductionProfile {
            get {
                return ResourceManager.GetString("ID_Set_InternalMicNoiseReductionProfile", resourceCulture);
            }
        }
        
        public static string ID_Set_JobTickets {
            get {
                return ResourceManager.GetString("ID_Set_JobTickets", resourceCulture);
            }
        }
        
        public static string ID_Set_JobTicketsListItems {
            get {
                return ResourceManager.GetString("ID_Set_JobTicketsListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_JobTicketsOptions {
            get {
                return ResourceManager.GetString("ID_Set_JobTicketsOptions", resourceCulture);
            }
        }
        
        public static string ID_Set_JobTicketsOptionsListItems {
            get {
                return ResourceManager.GetString("ID_Set_JobTicketsOptionsListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_JobTicketsTemplates {
            get {
                return ResourceManager.GetString("ID_Set_JobTicketsTemplates", resourceCulture);
            }
        }
        
        public static string ID_Set_JobTicketsTemplatesListItems {
            get {
                return ResourceManager.GetString("ID_Set_JobTicketsTemplatesListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_KMButton {
            get {
                return ResourceManager.GetString("ID_Set_KMButton", resourceCulture);
            }
        }
        
        public static string ID_Set_Language {
            get {
                return ResourceManager.GetString("ID_Set_Language", resourceCulture);
            }
        }
        
        public static string ID_Set_LanguageList {
            get {
                return ResourceManager.GetString("ID_Set_LanguageList", resourceCulture);
            }
        }
        
        public static string ID_Set_LinkEstablimentProfiles {
            get {
                return ResourceManager.GetString("ID_Set_LinkEstablimentProfiles", resourceCulture);
            }
        }
        
        public static string ID_Set_LinkEstablishment {
            get {
                return ResourceManager.GetString("ID_Set_LinkEstablishment", resourceCulture);
            }
        }
        
        public static string ID_Set_Mandown {
            get {
                return ResourceManager.GetString("ID_Set_Mandown", resourceCulture);
            }
        }
        
        public static string ID_Set_MandownProfiles {
            get {
                return ResourceManager.GetString("ID_Set_MandownProfiles", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCCalls {
            get {
                return ResourceManager.GetString("ID_Set_MDCCalls", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCConvChannel {
            get {
                return ResourceManager.GetString("ID_Set_MDCConvChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCConventionalFreqOptions {
            get {
                return ResourceManager.GetString("ID_Set_MDCConventionalFreqOptions", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCConventionalHotItem {
            get {
                return ResourceManager.GetString("ID_Set_MDCConventionalHotItem", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCConventionalHotList {
            get {
                return ResourceManager.GetString("ID_Set_MDCConventionalHotList", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCConventionalIDList {
            get {
                return ResourceManager.GetString("ID_Set_MDCConventionalIDList", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCConventionalOneTouch {
            get {
                return ResourceManager.GetString("ID_Set_MDCConventionalOneTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCConventionalSystem {
            get {
                return ResourceManager.GetString("ID_Set_MDCConventionalSystem", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCMessageListItems {
            get {
                return ResourceManager.GetString("ID_Set_MDCMessageListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCRepeaterIDItem {
            get {
                return ResourceManager.GetString("ID_Set_MDCRepeaterIDItem", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCRepeaterIDList {
            get {
                return ResourceManager.GetString("ID_Set_MDCRepeaterIDList", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCStatusListItems {
            get {
                return ResourceManager.GetString("ID_Set_MDCStatusListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_MDCSystems {
            get {
                return ResourceManager.GetString("ID_Set_MDCSystems", resourceCulture);
            }
        }
        
        public static string ID_Set_Menu {
            get {
                return ResourceManager.GetString("ID_Set_Menu", resourceCulture);
            }
        }
        
        public static string ID_Set_MissionCriticalGeofence {
            get {
                return ResourceManager.GetString("ID_Set_MissionCriticalGeofence", resourceCulture);
            }
        }
        
        public static string ID_Set_MixedModeConvChannel {
            get {
                return ResourceManager.GetString("ID_Set_MixedModeConvChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_MixedModeConvFreqOptions {
            get {
                return ResourceManager.GetString("ID_Set_MixedModeConvFreqOptions", resourceCulture);
            }
        }
        
        public static string ID_Set_MixedModeConvOneTouch {
            get {
                return ResourceManager.GetString("ID_Set_MixedModeConvOneTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISAdvanced {
            get {
                return ResourceManager.GetString("ID_Set_MNISAdvanced", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISAppOverrideRules {
            get {
                return ResourceManager.GetString("ID_Set_MNISAppOverrideRules", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISAppOverrideRulesList {
            get {
                return ResourceManager.GetString("ID_Set_MNISAppOverrideRulesList", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISEnhancedPrivacyKeys {
            get {
                return ResourceManager.GetString("ID_Set_MNISEnhancedPrivacyKeys", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISForwardingRules {
            get {
                return ResourceManager.GetString("ID_Set_MNISForwardingRules", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISForwardingRulesList {
            get {
                return ResourceManager.GetString("ID_Set_MNISForwardingRulesList", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISNetwork {
            get {
                return ResourceManager.GetString("ID_Set_MNISNetwork", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISSecurity {
            get {
                return ResourceManager.GetString("ID_Set_MNISSecurity", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISSites {
            get {
                return ResourceManager.GetString("ID_Set_MNISSites", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISSitesList {
            get {
                return ResourceManager.GetString("ID_Set_MNISSitesList", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISSymmetricKeys {
            get {
                return ResourceManager.GetString("ID_Set_MNISSymmetricKeys", resourceCulture);
            }
        }
        
        public static string ID_Set_MNISSystem {
            get {
                return ResourceManager.GetString("ID_Set_MNISSystem", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileControl {
            get {
                return ResourceManager.GetString("ID_Set_MobileControl", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileConvSelectedMenuItems {
            get {
                return ResourceManager.GetString("ID_Set_MobileConvSelectedMenuItems", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileTrunkingSelectedMenuItems {
            get {
                return ResourceManager.GetString("ID_Set_MobileTrunkingSelectedMenuItems", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileKeypadButton {
            get {
                return ResourceManager.GetString("ID_Set_MobileKeypadButton", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileMFKAssignmentControl {
            get {
                return ResourceManager.GetString("ID_Set_MobileMFKAssignmentControl", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileNavigationControls {
            get {
                return ResourceManager.GetString("ID_Set_MobileNavigationControls", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileSignalIndependentProductIndependentNonProgrammableButtonList {
            get {
                return ResourceManager.GetString("ID_Set_MobileSignalIndependentProductIndependentNonProgrammableButtonList", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileSignalIndependentProductIndependentProgrammableButtonList {
            get {
                return ResourceManager.GetString("ID_Set_MobileSignalIndependentProductIndependentProgrammableButtonList", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileConventionalShepherdList {
            get {
                return ResourceManager.GetString("ID_Set_MobileConventionalShepherdList", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileGlobalShepherdList {
            get {
                return ResourceManager.GetString("ID_Set_MobileGlobalShepherdList", resourceCulture);
            }
        }
        
        public static string ID_Set_MobileTrunkingShepherdList {
            get {
                return ResourceManager.GetString("ID_Set_MobileTrunkingShepherdList", resourceCulture);
            }
        }
        
        public static string ID_Set_MPLConfiguration {
            get {
                return ResourceManager.GetString("ID_Set_MPLConfiguration", resourceCulture);
            }
        }
        
        public static string ID_Set_MPLList {
            get {
                return ResourceManager.GetString("ID_Set_MPLList", resourceCulture);
            }
        }
        
        public static string ID_Set_NATList {
            get {
                return ResourceManager.GetString("ID_Set_NATList", resourceCulture);
            }
        }
        
        public static string ID_Set_Network {
            get {
                return ResourceManager.GetString("ID_Set_Network", resourceCulture);
            }
        }
        
        public static string ID_Set_NoSignalingConvChannel {
            get {
                return ResourceManager.GetString("ID_Set_NoSignalingConvChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_NoSignalingConventionalFreqOptions {
            get {
                return ResourceManager.GetString("ID_Set_NoSignalingConventionalFreqOptions", resourceCulture);
            }
        }
        
        public static string ID_Set_NoSignalingConventionalOneTouch {
            get {
                return ResourceManager.GetString("ID_Set_NoSignalingConventionalOneTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_NumberKeyQuickContactAccessItems {
            get {
                return ResourceManager.GetString("ID_Set_NumberKeyQuickContactAccessItems", resourceCulture);
            }
        }
        
        public static string ID_Set_O3HHCHButton {
            get {
                return ResourceManager.GetString("ID_Set_O3HHCHButton", resourceCulture);
            }
        }
        
        public static string ID_Set_O9BottomFunctionButtonBCOList {
            get {
                return ResourceManager.GetString("ID_Set_O9BottomFunctionButtonBCOList", resourceCulture);
            }
        }
        
        public static string ID_Set_O9BottomFunctionProgrammableButton {
            get {
                return ResourceManager.GetString("ID_Set_O9BottomFunctionProgrammableButton", resourceCulture);
            }
        }
        
        public static string ID_Set_O9ConsolidatedActionBCOList {
            get {
                return ResourceManager.GetString("ID_Set_O9ConsolidatedActionBCOList", resourceCulture);
            }
        }
        
        public static string ID_Set_O9DirectionalButtons {
            get {
                return ResourceManager.GetString("ID_Set_O9DirectionalButtons", resourceCulture);
            }
        }
        
        public static string ID_Set_O9RelayPatternBCOList {
            get {
                return ResourceManager.GetString("ID_Set_O9RelayPatternBCOList", resourceCulture);
            }
        }
        
        public static string ID_Set_O9ResponseSelector {
            get {
                return ResourceManager.GetString("ID_Set_O9ResponseSelector", resourceCulture);
            }
        }
        
        public static string ID_Set_O9TopFunctionProgrammableButton {
            get {
                return ResourceManager.GetString("ID_Set_O9TopFunctionProgrammableButton", resourceCulture);
            }
        }
        
        public static string ID_Set_OneTouchAccessItems {
            get {
                return ResourceManager.GetString("ID_Set_OneTouchAccessItems", resourceCulture);
            }
        }
        
        public static string ID_Set_OTAPAuthenticationKey {
            get {
                return ResourceManager.GetString("ID_Set_OTAPAuthenticationKey", resourceCulture);
            }
        }
        
        public static string ID_Set_OTARKeys {
            get {
                return ResourceManager.GetString("ID_Set_OTARKeys", resourceCulture);
            }
        }
        
        public static string ID_Set_PASirenButtons {
            get {
                return ResourceManager.GetString("ID_Set_PASirenButtons", resourceCulture);
            }
        }
        
        public static string ID_Set_PBBRadioInformation {
            get {
                return ResourceManager.GetString("ID_Set_PBBRadioInformation", resourceCulture);
            }
        }
        
        public static string ID_Set_PCRContacts {
            get {
                return ResourceManager.GetString("ID_Set_PCRContacts", resourceCulture);
            }
        }
        
        public static string ID_Set_PCRLanguage {
            get {
                return ResourceManager.GetString("ID_Set_PCRLanguage", resourceCulture);
            }
        }
        
        public static string ID_Set_PCRLanguageList {
            get {
                return ResourceManager.GetString("ID_Set_PCRLanguageList", resourceCulture);
            }
        }
        
        public static string ID_Set_PCRRadioInformation {
            get {
                return ResourceManager.GetString("ID_Set_PCRRadioInformation", resourceCulture);
            }
        }
        
        public static string ID_Set_PerAccList {
            get {
                return ResourceManager.GetString("ID_Set_PerAccList", resourceCulture);
            }
        }
        
        public static string ID_Set_PersonnelAccountability {
            get {
                return ResourceManager.GetString("ID_Set_PersonnelAccountability", resourceCulture);
            }
        }
        
        public static string ID_Set_PheonixRadioWide {
            get {
                return ResourceManager.GetString("ID_Set_PheonixRadioWide", resourceCulture);
            }
        }
        
        public static string ID_Set_Phone {
            get {
                return ResourceManager.GetString("ID_Set_Phone", resourceCulture);
            }
        }
        
        public static string ID_Set_PhoneCalls {
            get {
                return ResourceManager.GetString("ID_Set_PhoneCalls", resourceCulture);
            }
        }
        
        public static string ID_Set_PhoneHotItem {
            get {
                return ResourceManager.GetString("ID_Set_PhoneHotItem", resourceCulture);
            }
        }
        
        public static string ID_Set_PhoneHotList {
            get {
                return ResourceManager.GetString("ID_Set_PhoneHotList", resourceCulture);
            }
        }
        
        public static string ID_Set_PhoneNumberList {
            get {
                return ResourceManager.GetString("ID_Set_PhoneNumberList", resourceCulture);
            }
        }
        
        public static string ID_Set_PhoneSystem {
            get {
                return ResourceManager.GetString("ID_Set_PhoneSystem", resourceCulture);
            }
        }
        
        public static string ID_Set_PhoneSystems {
            get {
                return ResourceManager.GetString("ID_Set_PhoneSystems", resourceCulture);
            }
        }
        
        public static string ID_Set_PhoneWide {
            get {
                return ResourceManager.GetString("ID_Set_PhoneWide", resourceCulture);
            }
        }
        
        public static string ID_Set_Photo {
            get {
                return ResourceManager.GetString("ID_Set_Photo", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableButton {
            get {
                return ResourceManager.GetString("ID_Set_PortableButton", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableControl {
            get {
                return ResourceManager.GetString("ID_Set_PortableControl", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableConvSelectedMenuItems {
            get {
                return ResourceManager.GetString("ID_Set_PortableConvSelectedMenuItems", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableTrunkingSelectedMenuItems {
            get {
                return ResourceManager.GetString("ID_Set_PortableTrunkingSelectedMenuItems", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableKeypadButton {
            get {
                return ResourceManager.GetString("ID_Set_PortableKeypadButton", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableSideUpDownArrowButton {
            get {
                return ResourceManager.GetString("ID_Set_PortableSideUpDownArrowButton", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableSignalIndependentProductIndependentNonProgrammableButtonList {
            get {
                return ResourceManager.GetString("ID_Set_PortableSignalIndependentProductIndependentNonProgrammableButtonList", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableSignalIndependentProductIndependentProgrammableButtonList {
            get {
                return ResourceManager.GetString("ID_Set_PortableSignalIndependentProductIndependentProgrammableButtonList", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableConventionalShepherdList {
            get {
                return ResourceManager.GetString("ID_Set_PortableConventionalShepherdList", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableGlobalShepherdList {
            get {
                return ResourceManager.GetString("ID_Set_PortableGlobalShepherdList", resourceCulture);
            }
        }
        
        public static string ID_Set_PortableTrunkingShepherdList {
            get {
                return ResourceManager.GetString("ID_Set_PortableTrunkingShepherdList", resourceCulture);
            }
        }
        
        public static string ID_Set_PortNumberList {
            get {
                return ResourceManager.GetString("ID_Set_PortNumberList", resourceCulture);
            }
        }
        
        public static string ID_Set_PresetZoneandChannelTable {
            get {
                return ResourceManager.GetString("ID_Set_PresetZoneandChannelTable", resourceCulture);
            }
        }
        
        public static string ID_Set_PreSharedKeys {
            get {
                return ResourceManager.GetString("ID_Set_PreSharedKeys", resourceCulture);
            }
        }
        
        public static string ID_Set_QCIIConvChannel {
            get {
                return ResourceManager.GetString("ID_Set_QCIIConvChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_QciiUcl {
            get {
                return ResourceManager.GetString("ID_Set_QciiUcl", resourceCulture);
            }
        }
        
        public static string ID_Set_QuickTextMessageItem {
            get {
                return ResourceManager.GetString("ID_Set_QuickTextMessageItem", resourceCulture);
            }
        }
        
        public static string ID_Set_QuickTextMessageList {
            get {
                return ResourceManager.GetString("ID_Set_QuickTextMessageList", resourceCulture);
            }
        }
        
        public static string ID_Set_QuikCallIICalls {
            get {
                return ResourceManager.GetString("ID_Set_QuikCallIICalls", resourceCulture);
            }
        }
        
        public static string ID_Set_QuikCallIIConventionalFreqOptions {
            get {
                return ResourceManager.GetString("ID_Set_QuikCallIIConventionalFreqOptions", resourceCulture);
            }
        }
        
        public static string ID_Set_QuikCallIIConventionalOneTouch {
            get {
                return ResourceManager.GetString("ID_Set_QuikCallIIConventionalOneTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_QuikCallIIConventionalSystem {
            get {
                return ResourceManager.GetString("ID_Set_QuikCallIIConventionalSystem", resourceCulture);
            }
        }
        
        public static string ID_Set_QuikCallIISystems {
            get {
                return ResourceManager.GetString("ID_Set_QuikCallIISystems", resourceCulture);
            }
        }
        
        public static string ID_Set_RadioErgonomicsWide {
            get {
                return ResourceManager.GetString("ID_Set_RadioErgonomicsWide", resourceCulture);
            }
        }
        
        public static string ID_Set_RadioIDRangeItems {
            get {
                return ResourceManager.GetString("ID_Set_RadioIDRangeItems", resourceCulture);
            }
        }
        
        public static string ID_Set_RadioProfiles {
            get {
                return ResourceManager.GetString("ID_Set_RadioProfiles", resourceCulture);
            }
        }
        
        public static string ID_Set_RadioVIP {
            get {
                return ResourceManager.GetString("ID_Set_RadioVIP", resourceCulture);
            }
        }
        
        public static string ID_Set_RadioWide {
            get {
                return ResourceManager.GetString("ID_Set_RadioWide", resourceCulture);
            }
        }
        
        public static string ID_Set_RASKeys {
            get {
                return ResourceManager.GetString("ID_Set_RASKeys", resourceCulture);
            }
        }
        
        public static string ID_Set_RelayPattern {
            get {
                return ResourceManager.GetString("ID_Set_RelayPattern", resourceCulture);
            }
        }
        
        public static string ID_Set_RelockTimer {
            get {
                return ResourceManager.GetString("ID_Set_RelockTimer", resourceCulture);
            }
        }
        
        public static string ID_Set_Roam {
            get {
                return ResourceManager.GetString("ID_Set_Roam", resourceCulture);
            }
        }
        
        public static string ID_Set_RoamList {
            get {
                return ResourceManager.GetString("ID_Set_RoamList", resourceCulture);
            }
        }
        
        public static string ID_Set_RoamListItems {
            get {
                return ResourceManager.GetString("ID_Set_RoamListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_Root {
            get {
                return ResourceManager.GetString("ID_Set_Root", resourceCulture);
            }
        }
        
        public static string ID_Set_RxFrequencySplit {
            get {
                return ResourceManager.GetString("ID_Set_RxFrequencySplit", resourceCulture);
            }
        }
        
        public static string ID_Set_RxSSIClockRateList {
            get {
                return ResourceManager.GetString("ID_Set_RxSSIClockRateList", resourceCulture);
            }
        }
        
        public static string ID_Set_RxSSIClockRateListTxMode {
            get {
                return ResourceManager.GetString("ID_Set_RxSSIClockRateListTxMode", resourceCulture);
            }
        }
        
        public static string ID_Set_RxSynthesizerReferenceDividerList {
            get {
                return ResourceManager.GetString("ID_Set_RxSynthesizerReferenceDividerList", resourceCulture);
            }
        }
        
        public static string ID_Set_Scan {
            get {
                return ResourceManager.GetString("ID_Set_Scan", resourceCulture);
            }
        }
        
        public static string ID_Set_ScanItems {
            get {
                return ResourceManager.GetString("ID_Set_ScanItems", resourceCulture);
            }
        }
        
        public static string ID_Set_ScanList {
            get {
                return ResourceManager.GetString("ID_Set_ScanList", resourceCulture);
            }
        }
        
        public static string ID_Set_ScanListItems {
            get {
                return ResourceManager.GetString("ID_Set_ScanListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_ScanMemberList {
            get {
                return ResourceManager.GetString("ID_Set_ScanMemberList", resourceCulture);
            }
        }
        
        public static string ID_Set_ScanWide {
            get {
                return ResourceManager.GetString("ID_Set_ScanWide", resourceCulture);
            }
        }
        
        public static string ID_Set_SecondLOInjectionFrequencyList {
            get {
                return ResourceManager.GetString("ID_Set_SecondLOInjectionFrequencyList", resourceCulture);
            }
        }
        
        public static string ID_Set_SecureHardwareEncryptionKeyReferencesList {
            get {
                return ResourceManager.GetString("ID_Set_SecureHardwareEncryptionKeyReferencesList", resourceCulture);
            }
        }
        
        public static string ID_Set_SecureKMFProfile {
            get {
                return ResourceManager.GetString("ID_Set_SecureKMFProfile", resourceCulture);
            }
        }
        
        public static string ID_Set_SecureWide {
            get {
                return ResourceManager.GetString("ID_Set_SecureWide", resourceCulture);
            }
        }
        
        public static string ID_Set_Security {
            get {
                return ResourceManager.GetString("ID_Set_Security", resourceCulture);
            }
        }
        
        public static string ID_Set_SensorSettings {
            get {
                return ResourceManager.GetString("ID_Set_SensorSettings", resourceCulture);
            }
        }
        
        public static string ID_Set_ShortcutList {
            get {
                return ResourceManager.GetString("ID_Set_ShortcutList", resourceCulture);
            }
        }
        
        public static string ID_Set_SignalingSystems {
            get {
                return ResourceManager.GetString("ID_Set_SignalingSystems", resourceCulture);
            }
        }
        
        public static string ID_Set_SimpleTouch {
            get {
                return ResourceManager.GetString("ID_Set_SimpleTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_SingletoneFrequencyItem {
            get {
                return ResourceManager.GetString("ID_Set_SingletoneFrequencyItem", resourceCulture);
            }
        }
        
        public static string ID_Set_SingletoneFrequencyList {
            get {
                return ResourceManager.GetString("ID_Set_SingletoneFrequencyList", resourceCulture);
            }
        }
        
        public static string ID_Set_SiSeries {
            get {
                return ResourceManager.GetString("ID_Set_SiSeries", resourceCulture);
            }
        }
        
        public static string ID_Set_SiteAnnouncement {
            get {
                return ResourceManager.GetString("ID_Set_SiteAnnouncement", resourceCulture);
            }
        }
        
        public static string ID_Set_Sites {
            get {
                return ResourceManager.GetString("ID_Set_Sites", resourceCulture);
            }
        }
        
        public static string ID_Set_SiteSelectableAlertList {
            get {
                return ResourceManager.GetString("ID_Set_SiteSelectableAlertList", resourceCulture);
            }
        }
        
        public static string ID_Set_SiteSelectableAlertTable {
            get {
                return ResourceManager.GetString("ID_Set_SiteSelectableAlertTable", resourceCulture);
            }
        }
        
        public static string ID_Set_SitesListItems {
            get {
                return ResourceManager.GetString("ID_Set_SitesListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_SmartKeyFobButtons {
            get {
                return ResourceManager.GetString("ID_Set_SmartKeyFobButtons", resourceCulture);
            }
        }
        
        public static string ID_Set_Switches {
            get {
                return ResourceManager.GetString("ID_Set_Switches", resourceCulture);
            }
        }
        
        public static string ID_Set_SwitchesMFKAssignmentControl {
            get {
                return ResourceManager.GetString("ID_Set_SwitchesMFKAssignmentControl", resourceCulture);
            }
        }
        
        public static string ID_Set_Talkgroups {
            get {
                return ResourceManager.GetString("ID_Set_Talkgroups", resourceCulture);
            }
        }
        
        public static string ID_Set_TalkgroupsListItems {
            get {
                return ResourceManager.GetString("ID_Set_TalkgroupsListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_TalkgroupTable {
            get {
                return ResourceManager.GetString("ID_Set_TalkgroupTable", resourceCulture);
            }
        }
        
        public static string ID_Set_TCNetwork {
            get {
                return ResourceManager.GetString("ID_Set_TCNetwork", resourceCulture);
            }
        }
        
        public static string ID_Set_Telegrams {
            get {
                return ResourceManager.GetString("ID_Set_Telegrams", resourceCulture);
            }
        }
        
        public static string ID_Set_TelegramsListItems {
            get {
                return ResourceManager.GetString("ID_Set_TelegramsListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_Telemetry {
            get {
                return ResourceManager.GetString("ID_Set_Telemetry", resourceCulture);
            }
        }
        
        public static string ID_Set_TelemetryListItems {
            get {
                return ResourceManager.GetString("ID_Set_TelemetryListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_TextMessages {
            get {
                return ResourceManager.GetString("ID_Set_TextMessages", resourceCulture);
            }
        }
        
        public static string ID_Set_TextMessagesListItems {
            get {
                return ResourceManager.GetString("ID_Set_TextMessagesListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_TextToSpeechRuleSet {
            get {
                return ResourceManager.GetString("ID_Set_TextToSpeechRuleSet", resourceCulture);
            }
        }
        
        public static string ID_Set_ToneSignalingList {
            get {
                return ResourceManager.GetString("ID_Set_ToneSignalingList", resourceCulture);
            }
        }
        
        public static string ID_Set_ToneSignalingListTable {
            get {
                return ResourceManager.GetString("ID_Set_ToneSignalingListTable", resourceCulture);
            }
        }
        
        public static string ID_Set_TrunkingEmergencyProfiles {
            get {
                return ResourceManager.GetString("ID_Set_TrunkingEmergencyProfiles", resourceCulture);
            }
        }
        
        public static string ID_Set_TrunkingEmergencyToneList {
            get {
                return ResourceManager.GetString("ID_Set_TrunkingEmergencyToneList", resourceCulture);
            }
        }
        
        public static string ID_Set_TrunkingGroupIDList {
            get {
                return ResourceManager.GetString("ID_Set_TrunkingGroupIDList", resourceCulture);
            }
        }
    }
}
