#pragma warning disable 1591

namespace RFResourceRepository {
    
    
    public partial class RFErrorResources {
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003_2" +
                        "", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_" +
                        "A8900_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_" +
                        "A8900_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_" +
                        "A8902_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_" +
                        "A8902_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecureClearStrapping_A9095_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkPerTalkgroupSecureClearStrapping_A9095_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkSysGeneralSystemID_A9239_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkSysGeneralSystemID_A9239_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_3 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_3", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_4 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_4", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_5 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_5", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_6 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkSysGeneralTypeIIFrequencyBand_A12491_6", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFixedNetworkEquipment_TrkSysGeneralUnitID_A12651_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFixedNetworkEquipment_TrkSysGeneralUnitID_A12651_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEControlChannel_TrkSysControlChannelsTxFrequencyMHz_A9535_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEControlChannel_TrkSysControlChannelsTxFrequencyMHz_A9535_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEControlChannel_TrkSysControlChannelsTxFrequencyMHz_A9535_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEControlChannel_TrkSysControlChannelsTxFrequencyMHz_A9535_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEMessageAlias_TrkSysMessageAliasMessageAliasNumber_A8500_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEMessageAlias_TrkSysMessageAliasMessageAliasNumber_A8500_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEnable_A9001_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEnable_A9001_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEnable_A9001_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEnable_A9001_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEndFrequencyMHz_A9012_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEndFrequencyMHz_A9012" +
                        "_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEndFrequencyMHz_A9012_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEndFrequencyMHz_A9012" +
                        "_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEndFrequencyMHz_A9012_3 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxEndFrequencyMHz_A9012" +
                        "_3", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxStartFrequencyMHz_A9029_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxStartFrequencyMHz_A902" +
                        "9_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxStartFrequencyMHz_A9029_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListRxStartFrequencyMHz_A902" +
                        "9_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEnable_A9517_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEnable_A9517" +
                        "_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEnable_A9517_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEnable_A9517" +
                        "_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_3 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_3", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_4 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_4", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_5 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529" +
                        "_5", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529_6 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxEndFrequencyMHz_A9529" +
                        "_6", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxStartFrequencyMHz_A9568_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxStartFrequencyMHz_A956" +
                        "8_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxStartFrequencyMHz_A9568_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEOBTChanAssign_TrkSysOBTChannelAssignmentListTxStartFrequencyMHz_A956" +
                        "8_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNESiteAlias_TrkSysSiteAliasSiteAliasNumber_A9145_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNESiteAlias_TrkSysSiteAliasSiteAliasNumber_A9145_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEStatusAlias_TrkSysStatusAliasStatusAliasNumber_A9190_1 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEStatusAlias_TrkSysStatusAliasStatusAliasNumber_A9190_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIIFNEStatusAlias_TrkSysStatusAliasStatusAliasNumber_A9190_2 {
            get {
                return ResourceManager.GetString("CommonTypeIIFNEStatusAlias_TrkSysStatusAliasStatusAliasNumber_A9190_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrkPreferredSite_TrkPerPreferredSitesSiteID_A9151_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrkPreferredSite_TrkPerPreferredSitesSiteID_A9151_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrkPreferredSite_TrkPerPreferredSitesSystemID_A19466_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrkPreferredSite_TrkPerPreferredSitesSystemID_A19466_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingOneTouch_FeatureNotEnabled {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingOneTouch_FeatureNotEnabled", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingOneTouch_IndexOutofRange {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingOneTouch_IndexOutofRange", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkEmerProfGeneralSecureClearStrapping_A9092_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkEmerProfGeneralSecureClearStrapping_A9092_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkEmerProfGeneralTalkgroup_A8969_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkEmerProfGeneralTalkgroup_A8969_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A95" +
                        "82_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A95" +
                        "82_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A9583_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A95" +
                        "83_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A9583_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A95" +
                        "83_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_A8895_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_" +
                        "A8895_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_A8895_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_" +
                        "A8895_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGSecondaryFSTxFrequencyMHz_A12903_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGSecondaryFSTxFrequencyMHz_" +
                        "A12903_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGSecondaryFSTxFrequencyMHz_A12903_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAGSecondaryFSTxFrequencyMHz_" +
                        "A12903_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAnnouncementGroup_A7444_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAnnouncementGroup_A7444_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAnnouncementGroup_A7444_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerAnnouncementGroupAnnouncementGroup_A7444_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerCallPageCallAlertPageOperation_A7597_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerCallPageCallAlertPageOperation_A7597_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerCallPagePrivateCallOperation_A8759_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerCallPagePrivateCallOperation_A8759_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerFeaturesScanListSelection_A9053_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerFeaturesScanListSelection_A9053_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerFeaturesScanListSelection_A9053_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerFeaturesScanListSelection_A9053_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerFeaturesStatusEnable_A9188_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerFeaturesStatusEnable_A9188_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_10 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_10", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_11 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_11", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_3 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_3", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_4 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_4", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_5 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_5", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_6 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_6", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_7 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_7", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_8 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertChannel_A41917_8", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRevertZone_A41916_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRevertZone_A41916_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRxFrequencyMHz_A8910_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRxFrequencyMHz_A8910_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralRxFrequencyMHz_A8910_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralRxFrequencyMHz_A8910_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralSecondaryRxFrequencyMHz_A8904_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralSecondaryRxFrequencyMHz_A8904_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralSecondaryRxFrequencyMHz_A8904_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralSecondaryRxFrequencyMHz_A8904_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralSecondaryTxFrequencyMHz_A12902_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralSecondaryTxFrequencyMHz_A12902_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralSecondaryTxFrequencyMHz_A12902_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralSecondaryTxFrequencyMHz_A12902_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralTimeOutTimersec_A9379_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralTimeOutTimersec_A9379_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralTxFrequencyMHz_A9413_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralTxFrequencyMHz_A9413_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerGeneralTxFrequencyMHz_A9413_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerGeneralTxFrequencyMHz_A9413_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerTalkgroupTalkgroup_A9274_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerTalkgroupTalkgroup_A9274_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingPersonality_TrkPerTalkgroupTalkgroup_A9274_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingPersonality_TrkPerTalkgroupTalkgroup_A9274_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingSystem_TrkSysFeaturesChannel_A7647_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingSystem_TrkSysFeaturesChannel_A7647_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingSystem_TrkSysFeaturesChannel_A7647_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingSystem_TrkSysFeaturesChannel_A7647_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingSystem_TrkSysFeaturesChannel_A7647_3 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingSystem_TrkSysFeaturesChannel_A7647_3", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingSystem_TrkSysFeaturesHearClear_A36422_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingSystem_TrkSysFeaturesHearClear_A36422_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingSystem_TrkSysFeaturesRadioInhibit_A8833_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingSystem_TrkSysFeaturesRadioInhibit_A8833_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingSystem_TrkSysFeaturesZone_A9717_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingSystem_TrkSysFeaturesZone_A9717_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingSystem_TrkSysFeaturesZone_A9717_2 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingSystem_TrkSysFeaturesZone_A9717_2", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingSystem_TrkSysSiteAliasSiteAliasEnable_A9148_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingSystem_TrkSysSiteAliasSiteAliasEnable_A9148_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingTalkgroup_TrkPerTalkgroup_42163_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingTalkgroup_TrkPerTalkgroup_42163_1", resourceCulture);
            }
        }
        
        public static string CommonTypeIITrunkingTalkgroup_TrkPerTalkgroupTxVoiceSignalType_A9575_1 {
            get {
                return ResourceManager.GetString("CommonTypeIITrunkingTalkgroup_TrkPerTalkgroupTxVoiceSignalType_A9575_1", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACActionID_A36590_1 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACActionID_A36590_1", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACActionID_A36590_2 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACActionID_A36590_2", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACActionID_A36590_3 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACActionID_A36590_3", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACActionID_A36590_4 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACActionID_A36590_4", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACActionID_A36590_5 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACActionID_A36590_5", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACActionID_A36590_6 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACActionID_A36590_6", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACActionID_A36590_VP_Validity {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACActionID_A36590_VP_Validity", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACAlertInterval_A42877_1 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACAlertInterval_A42877_1", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACAlertInterval_A42877_2 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACAlertInterval_A42877_2", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_RadioErgoConfigACGeneralChannel_A36593_1 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_RadioErgoConfigACGeneralChannel_A36593_1", resourceCulture);
            }
        }
        
        public static string ConsolidatedActions_Zone_1 {
            get {
                return ResourceManager.GetString("ConsolidatedActions_Zone_1", resourceCulture);
            }
        }
        
        public static string ControlButtons_GPSONOFF {
            get {
                return ResourceManager.GetString("ControlButtons_GPSONOFF", resourceCulture);
            }
        }
        
        public static string ControlButtons_LongPressDuration_ms {
            get {
                return ResourceManager.GetString("ControlButtons_LongPressDuration_ms", resourceCulture);
            }
        }
        
        public static string ControlButtons_PermanentDiscoverable {
            get {
                return ResourceManager.GetString("ControlButtons_PermanentDiscoverable", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
