namespace RFResourceRepository {
    public partial class RFResources {

        public static string ID_SELECTEDRADIO
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTEDRADIO", resourceCulture);
            }
        }
        
        public static string ID_SELECTIONTYPE
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTIONTYPE", resourceCulture);
            }
        }
        
        public static string ID_SELECTIVECALL
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTIVECALL", resourceCulture);
            }
        }
        
        public static string ID_SELECTIVECALLAUTOSELECTIVECALLTRANSMIT
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTIVECALLAUTOSELECTIVECALLTRANSMIT", resourceCulture);
            }
        }
        
        public static string ID_SELECTIVECALLRXTX
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTIVECALLRXTX", resourceCulture);
            }
        }
        
        public static string ID_SELECTIVECALLSELECTIVECALLRXTX
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTIVECALLSELECTIVECALLRXTX", resourceCulture);
            }
        }
        
        public static string ID_SELECTIVECALLUNMUTETYPE
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTIVECALLUNMUTETYPE", resourceCulture);
            }
        }
        
        public static string ID_SELECTIVESQUELCH
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTIVESQUELCH", resourceCulture);
            }
        }
        
        public static string ID_SELECTOK
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTOK", resourceCulture);
            }
        }
        
        public static string ID_SELECTPRIVATECALL
        {
            get
            {
                return ResourceManager.GetString("ID_SELECTPRIVATECALL", resourceCulture);
            }
        }
        
        public static string ID_SENDLOCATIONTOPEER
        {
            get
            {
                return ResourceManager.GetString("ID_SENDLOCATIONTOPEER", resourceCulture);
            }
        }
        
        public static string ID_SENSOR
        {
            get
            {
                return ResourceManager.GetString("ID_SENSOR", resourceCulture);
            }
        }
        
        public static string ID_SENSOREVENTDISABLETIMER
        {
            get
            {
                return ResourceManager.GetString("ID_SENSOREVENTDISABLETIMER", resourceCulture);
            }
        }
        
        public static string ID_SENSOREVENTNOTIFICATIONENABLE
        {
            get
            {
                return ResourceManager.GetString("ID_SENSOREVENTNOTIFICATIONENABLE", resourceCulture);
            }
        }
        
        public static string ID_SENSORMEASUREMENTREPORTING
        {
            get
            {
                return ResourceManager.GetString("ID_SENSORMEASUREMENTREPORTING", resourceCulture);
            }
        }
        
        public static string ID_SENSORMEASUREMENTREPORTINGUDPPORT
        {
            get
            {
                return ResourceManager.GetString("ID_SENSORMEASUREMENTREPORTINGUDPPORT", resourceCulture);
            }
        }
        
        public static string ID_SENSORS_CONNECTED_TO_SI_DEVICE
        {
            get
            {
                return ResourceManager.GetString("ID_SENSORS_CONNECTED_TO_SI_DEVICE", resourceCulture);
            }
        }
        
        public static string ID_SENTENCE
        {
            get
            {
                return ResourceManager.GetString("ID_SENTENCE", resourceCulture);
            }
        }
        
        public static string ID_SEPARATION
        {
            get
            {
                return ResourceManager.GetString("ID_SEPARATION", resourceCulture);
            }
        }
        
        public static string ID_SERIALLINK1ADDRESSES
        {
            get
            {
                return ResourceManager.GetString("ID_SERIALLINK1ADDRESSES", resourceCulture);
            }
        }
        
        public static string ID_SERIALLINK1ADDRESSESPEERIPADDRESS
        {
            get
            {
                return ResourceManager.GetString("ID_SERIALLINK1ADDRESSESPEERIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_SERIALLINK1ADDRESSESPEERIPADDRESSASSIGNMENTTYPE
        {
            get
            {
                return ResourceManager.GetString("ID_SERIALLINK1ADDRESSESPEERIPADDRESSASSIGNMENTTYPE", resourceCulture);
            }
        }
        
        public static string ID_SERIALLINK1ADDRESSESSUBSCRIBERIPADDRESS
        {
            get
            {
                return ResourceManager.GetString("ID_SERIALLINK1ADDRESSESSUBSCRIBERIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_SERIALLINK2ADDRESSES
        {
            get
            {
                return ResourceManager.GetString("ID_SERIALLINK2ADDRESSES", resourceCulture);
            }
        }
        
        public static string ID_SERIALLINK2ADDRESSESPEERIPADDRESS
        {
            get
            {
                return ResourceManager.GetString("ID_SERIALLINK2ADDRESSESPEERIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_SERIALLINK2ADDRESSESPEERIPADDRESSASSIGNMENTTYPE
        {
            get
            {
                return ResourceManager.GetString("ID_SERIALLINK2ADDRESSESPEERIPADDRESSASSIGNMENTTYPE", resourceCulture);
            }
        }
        
        public static string ID_SERIALLINK2ADDRESSESSUBSCRIBERIPADDRESS
        {
            get
            {
                return ResourceManager.GetString("ID_SERIALLINK2ADDRESSESSUBSCRIBERIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_SERIALNUMBER
        {
            get
            {
                return ResourceManager.GetString("ID_SERIALNUMBER", resourceCulture);
            }
        }
        
        public static string ID_SERVER
        {
            get
            {
                return ResourceManager.GetString("ID_SERVER", resourceCulture);
            }
        }
        
        public static string ID_Set_Accessories
        {
            get
            {
                return ResourceManager.GetString("ID_Set_Accessories", resourceCulture);
            }
        }
        
        public static string ID_Set_AccessoryButtons
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AccessoryButtons", resourceCulture);
            }
        }
        
        public static string ID_Set_ActionConsolidation
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ActionConsolidation", resourceCulture);
            }
        }
        
        public static string ID_Set_ActionListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ActionListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_AdjacentSites
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AdjacentSites", resourceCulture);
            }
        }
        
        public static string ID_Set_AdvancedSystemKeyInfo
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AdvancedSystemKeyInfo", resourceCulture);
            }
        }
        
        public static string ID_Set_AESKeys
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AESKeys", resourceCulture);
            }
        }
        
        public static string ID_Set_AnalogCalls
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AnalogCalls", resourceCulture);
            }
        }
        
        public static string ID_Set_AnalogUcl
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AnalogUcl", resourceCulture);
            }
        }
        
        public static string ID_Set_ApkApplication
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ApkApplication", resourceCulture);
            }
        }
        
        public static string ID_Set_ApkApplicationList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ApkApplicationList", resourceCulture);
            }
        }
        
        public static string ID_Set_APN
        {
            get
            {
                return ResourceManager.GetString("ID_Set_APN", resourceCulture);
            }
        }
        
        public static string ID_Set_APNList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_APNList", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25FixedNetworkEquipment
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25FixedNetworkEquipment", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25FNEChannelID
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25FNEChannelID", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25FNEControlChannel
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25FNEControlChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25FNESiteAlias
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25FNESiteAlias", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25FNEStatusAlias
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25FNEStatusAlias", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25FNETalkgroup
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25FNETalkgroup", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25TrkPreferredSite
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25TrkPreferredSite", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25TrunkingChannel
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25TrunkingChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25TrunkingHotItem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25TrunkingHotItem", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25TrunkingHotList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25TrunkingHotList", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25TrunkingIDList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25TrunkingIDList", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25TrunkingOneTouch
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25TrunkingOneTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25TrunkingPersonality
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25TrunkingPersonality", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25TrunkingSystem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25TrunkingSystem", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTRO25TrunkingTalkgroup
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRO25TrunkingTalkgroup", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROConvChannel
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROConvChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROConventionalFreqOptions
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROConventionalFreqOptions", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROConventionalHotItem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROConventionalHotItem", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROConventionalHotList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROConventionalHotList", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROConventionalIDList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROConventionalIDList", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROConventionalOneTouch
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROConventionalOneTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROConventionalSystem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROConventionalSystem", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROConvPersonality
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROConvPersonality", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROGroupIDItem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROGroupIDItem", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROGroupIDList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROGroupIDList", resourceCulture);
            }
        }

        public static string ID_Set_ASTRORadioInformation
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTRORadioInformation", resourceCulture);
            }
        }
        
        public static string ID_Set_ASTROTalkgroupList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ASTROTalkgroupList", resourceCulture);
            }
        }
        
        public static string ID_Set_AstroTg
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AstroTg", resourceCulture);
            }
        }
        
        public static string ID_Set_AstroTgAlsTxt
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AstroTgAlsTxt", resourceCulture);
            }
        }
        
        public static string ID_Set_AstroTgAlsTxtItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AstroTgAlsTxtItems", resourceCulture);
            }
        }
        
        public static string ID_Set_AstroTgItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AstroTgItems", resourceCulture);
            }
        }
        
        public static string ID_Set_AstroTgLstAlsTxt
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AstroTgLstAlsTxt", resourceCulture);
            }
        }
        
        public static string ID_Set_AstroTgLstAlsTxtItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AstroTgLstAlsTxtItems", resourceCulture);
            }
        }
        
        public static string ID_Set_AutoAcknowledges
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AutoAcknowledges", resourceCulture);
            }
        }
        
        public static string ID_Set_AuxControlTable
        {
            get
            {
                return ResourceManager.GetString("ID_Set_AuxControlTable", resourceCulture);
            }
        }
        
        public static string ID_Set_BacklightColor
        {
            get
            {
                return ResourceManager.GetString("ID_Set_BacklightColor", resourceCulture);
            }
        }
        
        public static string ID_Set_Buttons
        {
            get
            {
                return ResourceManager.GetString("ID_Set_Buttons", resourceCulture);
            }
        }
        
        public static string ID_Set_CACertificates
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CACertificates", resourceCulture);
            }
        }
        
        public static string ID_Set_CallList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CallList", resourceCulture);
            }
        }
        
        public static string ID_Set_CallListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CallListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_CallListWide
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CallListWide", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusCalls
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusCalls", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusDataList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusDataList", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusDataListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusDataListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusEmergencySystems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusEmergencySystems", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusRXGroupList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusRXGroupList", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusRXGroupListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusRXGroupListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusSiteList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusSiteList", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusSiteListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusSiteListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusUcl
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusUcl", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusVoiceList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusVoiceList", resourceCulture);
            }
        }
        
        public static string ID_Set_CapacityPlusVoiceListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CapacityPlusVoiceListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_CertificateManagementList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CertificateManagementList", resourceCulture);
            }
        }
        
        public static string ID_Set_Channel
        {
            get
            {
                return ResourceManager.GetString("ID_Set_Channel", resourceCulture);
            }
        }
        
        public static string ID_Set_ChannelList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ChannelList", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTrunkingWide
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTrunkingWide", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIIFixedNetworkEquipment
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIIFixedNetworkEquipment", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIIFNEControlChannel
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIIFNEControlChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIIFNEMessageAlias
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIIFNEMessageAlias", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIIFNEOBTChanAssign
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIIFNEOBTChanAssign", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIIFNESiteAlias
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIIFNESiteAlias", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIIFNEStatusAlias
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIIFNEStatusAlias", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIIFNETalkgroup
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIIFNETalkgroup", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIITrkPreferredSite
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIITrkPreferredSite", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIITrunkingOneTouch
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIITrunkingOneTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIITrunkingPersonality
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIITrunkingPersonality", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIITrunkingSystem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIITrunkingSystem", resourceCulture);
            }
        }
        
        public static string ID_Set_CommonTypeIITrunkingTalkgroup
        {
            get
            {
                return ResourceManager.GetString("ID_Set_CommonTypeIITrunkingTalkgroup", resourceCulture);
            }
        }
        
        public static string ID_Set_ConfiguredNetworksList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConfiguredNetworksList", resourceCulture);
            }
        }
        
        public static string ID_Set_ConsolidatedActions
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConsolidatedActions", resourceCulture);
            }
        }

        public static string ID_Set_Contact
        {
            get
            {
                return ResourceManager.GetString("ID_Set_Contact", resourceCulture);
            }
        }
        
        public static string ID_Set_ContactDataOrder
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ContactDataOrder", resourceCulture);
            }
        }
        
        public static string ID_Set_ControlButtons
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ControlButtons", resourceCulture);
            }
        }
        
        public static string ID_Set_ControlHeadAliasList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ControlHeadAliasList", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalChannel
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalEmergencyProfiles
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalEmergencyProfiles", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalEmergencyToneList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalEmergencyToneList", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalFreqOptions
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalFreqOptions", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalMessageAliasItem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalMessageAliasItem", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalMessageAliasList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalMessageAliasList", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalOneTouch
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalOneTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalOTACItem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalOTACItem", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalOTACList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalOTACList", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalPersonality
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalPersonality", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalProductIndependentButtonList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalProductIndependentButtonList", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalStatusAliasItem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalStatusAliasItem", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalStatusAliasList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalStatusAliasList", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalSwitchTable
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalSwitchTable", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalSystem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalSystem", resourceCulture);
            }
        }
        
        public static string ID_Set_ConventionalWide
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConventionalWide", resourceCulture);
            }
        }
        
        public static string ID_Set_ConvergedSystems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_ConvergedSystems", resourceCulture);
            }
        }
        
        public static string ID_Set_Coordinates
        {
            get
            {
                return ResourceManager.GetString("ID_Set_Coordinates", resourceCulture);
            }
        }
        
        public static string ID_Set_DACList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DACList", resourceCulture);
            }
        }
        
        public static string ID_Set_DataProfiles
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DataProfiles", resourceCulture);
            }
        }
        
        public static string ID_Set_DataUserItem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DataUserItem", resourceCulture);
            }
        }
        
        public static string ID_Set_DataUserList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DataUserList", resourceCulture);
            }
        }
        
        public static string ID_Set_DataWide
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DataWide", resourceCulture);
            }
        }
        
        public static string ID_Set_Decoder
        {
            get
            {
                return ResourceManager.GetString("ID_Set_Decoder", resourceCulture);
            }
        }
        
        public static string ID_Set_DecoderDefinitions
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DecoderDefinitions", resourceCulture);
            }
        }
        
        public static string ID_Set_DecoderDefinitionSelections
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DecoderDefinitionSelections", resourceCulture);
            }
        }
        
        public static string ID_Set_DecoderStatusListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DecoderStatusListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_DEKButton
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DEKButton", resourceCulture);
            }
        }
        
        public static string ID_Set_DEKDirectMessageList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DEKDirectMessageList", resourceCulture);
            }
        }
        
        public static string ID_Set_DEKDirectModeBCOList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DEKDirectModeBCOList", resourceCulture);
            }
        }
        
        public static string ID_Set_DEKDirectStatusBCOList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DEKDirectStatusBCOList", resourceCulture);
            }
        }
        
        public static string ID_Set_DEKVIP
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DEKVIP", resourceCulture);
            }
        }
        
        public static string ID_Set_DeviceWide
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DeviceWide", resourceCulture);
            }
        }
        
        public static string ID_Set_DigitalBackhaul
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DigitalBackhaul", resourceCulture);
            }
        }
        
        public static string ID_Set_DigitalCalls
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DigitalCalls", resourceCulture);
            }
        }
        
        public static string ID_Set_DigitalEmergencySystems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DigitalEmergencySystems", resourceCulture);
            }
        }
        
        public static string ID_Set_DigitalRXGroupList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DigitalRXGroupList", resourceCulture);
            }
        }
        
        public static string ID_Set_DigitalRXGroupListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DigitalRXGroupListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_DigitalUcl
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DigitalUcl", resourceCulture);
            }
        }
        
        public static string ID_Set_Display
        {
            get
            {
                return ResourceManager.GetString("ID_Set_Display", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3ChannelPlanList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3ChannelPlanList", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3Channels
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3Channels", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3EmergencySystems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3EmergencySystems", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3FlexibleChannelPlanList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3FlexibleChannelPlanList", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3RadioWide
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3RadioWide", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3Sites
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3Sites", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3SiteSelection
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3SiteSelection", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3SiteSelectionItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3SiteSelectionItems", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3SiteSelectionSites
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3SiteSelectionSites", resourceCulture);
            }
        }
        
        public static string ID_Set_DMR3Systems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DMR3Systems", resourceCulture);
            }
        }
        
        public static string ID_Set_DNSAddressListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DNSAddressListItems", resourceCulture);
            }
        }

        public static string ID_Set_DTMFCodes
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DTMFCodes", resourceCulture);
            }
        }
        
        public static string ID_Set_DTMFTiming
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DTMFTiming", resourceCulture);
            }
        }
        
        public static string ID_Set_DVRSConvChannel
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DVRSConvChannel", resourceCulture);
            }
        }
        
        public static string ID_Set_DVRSConventionalFreqOptions
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DVRSConventionalFreqOptions", resourceCulture);
            }
        }
        
        public static string ID_Set_DVRSConventionalOneTouch
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DVRSConventionalOneTouch", resourceCulture);
            }
        }
        
        public static string ID_Set_DVRSConventionalSystem
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DVRSConventionalSystem", resourceCulture);
            }
        }
        
        public static string ID_Set_DVRSProfiles
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DVRSProfiles", resourceCulture);
            }
        }
        
        public static string ID_Set_DVRSWide
        {
            get
            {
                return ResourceManager.GetString("ID_Set_DVRSWide", resourceCulture);
            }
        }
        
        public static string ID_Set_EIDBypassList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_EIDBypassList", resourceCulture);
            }
        }
        
        public static string ID_Set_EmergencyWide
        {
            get
            {
                return ResourceManager.GetString("ID_Set_EmergencyWide", resourceCulture);
            }
        }
        
        public static string ID_Set_Encoder
        {
            get
            {
                return ResourceManager.GetString("ID_Set_Encoder", resourceCulture);
            }
        }
        
        public static string ID_Set_EncoderSequences
        {
            get
            {
                return ResourceManager.GetString("ID_Set_EncoderSequences", resourceCulture);
            }
        }
        
        public static string ID_Set_EncoderStatus
        {
            get
            {
                return ResourceManager.GetString("ID_Set_EncoderStatus", resourceCulture);
            }
        }
        
        public static string ID_Set_EncoderStatusListItems
        {
            get
            {
                return ResourceManager.GetString("ID_Set_EncoderStatusListItems", resourceCulture);
            }
        }
        
        public static string ID_Set_EncryptionKeyList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_EncryptionKeyList", resourceCulture);
            }
        }
        
        public static string ID_Set_EnhancedDataPortList
        {
            get
            {
                return ResourceManager.GetString("ID_Set_EnhancedDataPortList", resourceCulture);
            }
        }
    }
}
