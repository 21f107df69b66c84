namespace RFResourceRepository {
    public partial class RFErrorResources {
        
        public static string ConventionalPersonality_CnvPerTacticalInhibitKillOperation_A41553_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTacticalInhibitKillOperation_A41553_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTacticalInhibitKillOperation_A41553_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTacticalInhibitKillOperation_A41553_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTacticalInhibitKillOperation_A41553_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTacticalInhibitKillOperation_A41553_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTacticalInhibitStunOperation_A41557_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTacticalInhibitStunOperation_A41557_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTacticalInhibitStunOperation_A41557_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTacticalInhibitStunOperation_A41557_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTacticalInhibitStunOperation_A41557_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTacticalInhibitStunOperation_A41557_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTxOptionsAdaptivePower_A7405_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTxOptionsAdaptivePower_A7405_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTxOptionsTimeOutTimersec_A9378_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTxOptionsTimeOutTimersec_A9378_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTxOptionsTransmitPreEmphasis_A9411_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTxOptionsTransmitPreEmphasis_A9411_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTxOptionsTxVoiceSignalType_A9574_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTxOptionsTxVoiceSignalType_A9574_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvPerTxOptionsTxVoiceSignalType_A9574_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvPerTxOptionsTxVoiceSignalType_A9574_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CnvSysTalkaroundAudioModes_44812_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CnvSysTalkaroundAudioModes_44812_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_5 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_5", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_6 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_6", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_7 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ConPerFeatureIncidentSignalingType_A41507_7", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_ConventionalPersonality_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_ConventionalPersonality_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_625EDMEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_625EDMEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_AESPRVCYIT_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_AESPRVCYIT_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_AESPRVCYIT_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_AESPRVCYIT_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_ARSPLUS_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_ARSPLUS_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_ARSPLUS_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_ARSPLUS_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_ARSPLUS_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_ARSPLUS_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_ARSPLUS_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_ARSPLUS_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_ARTSMODETYPE_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_ARTSMODETYPE_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_CHNLBWDTH_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_CHNLBWDTH_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_CHNLBWDTH_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_CHNLBWDTH_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_CHNLBWDTH_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_CHNLBWDTH_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_CHNLBWDTH_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_CHNLBWDTH_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_CHNLBWDTH_5 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_CHNLBWDTH_5", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_CNVPERSALIAS_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_CNVPERSALIAS_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_CNVPERSALIAS_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_CNVPERSALIAS_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_DMR3Channels_InValid {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_DMR3Channels_InValid", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_DMR3Sites_Invalid_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_DMR3Sites_Invalid_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_DMR3System_Invalid {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_DMR3System_Invalid", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_DMR3System_Invalid2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_DMR3System_Invalid2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_DUALSLOTDATAOPERATION_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_DUALSLOTDATAOPERATION_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_EMALRMINDEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_EMALRMINDEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_EMALRMINDEN_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_EMALRMINDEN_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_EMCALINDEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_EMCALINDEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_EMPHASEL_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_EMPHASEL_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_EMPHASEL_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_EMPHASEL_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_EMPHASEL_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_EMPHASEL_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_EMSYSIT_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_EMSYSIT_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_ENHCPRVCYIT_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_ENHCPRVCYIT_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_GPSRVRTPERSIT_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_GPSRVRTPERSIT_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_GPSRVRTPERSIT_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_GPSRVRTPERSIT_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_GPSRVRTPERSIT_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_GPSRVRTPERSIT_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_GPSRVRTPERSIT_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_GPSRVRTPERSIT_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_GPSRVRTPERSIT_5 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_GPSRVRTPERSIT_5", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_GPSRVRTPERSIT_6 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_GPSRVRTPERSIT_6", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_GPSRVRTPERSIT_7 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_GPSRVRTPERSIT_7", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_GPSRVRTPERSIT_8 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_GPSRVRTPERSIT_8", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_HCS_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_HCS_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_HCS_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_HCS_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_HCS_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_HCS_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_LCPSTLSTIT_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_LCPSTLSTIT_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_LONEWORKEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_LONEWORKEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MANDOWNPROFILEITEM_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MANDOWNPROFILEITEM_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MANDOWNPROFILEITEM_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MANDOWNPROFILEITEM_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MLTSTPSNLTIND_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MLTSTPSNLTIND_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MLTSTPSNLTIND_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MLTSTPSNLTIND_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MLTSTPSNLTIND_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MLTSTPSNLTIND_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MLTSTSLTEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MLTSTSLTEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MYCALLADCRTR_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MYCALLADCRTR_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MYCALLADCRTR_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MYCALLADCRTR_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MYCALLADCRTR_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MYCALLADCRTR_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_MYCALLADCRTR_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_MYCALLADCRTR_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_OBTRUNKMODEy_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_OBTRUNKMODEy_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_OTARMODE_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_OTARMODE_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_PERSTYPE_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_PERSTYPE_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_PERSTYPE_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_PERSTYPE_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_PHONEGWEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_PHONEGWEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_PHONESYSIT_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_PHONESYSIT_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_REVBURST_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_REVBURST_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_REVBURST_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_REVBURST_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_RXSIGSQL_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_RXSIGSQL_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_RXSIGSQL_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_RXSIGSQL_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_RXSIGSQL_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_RXSIGSQL_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_RXTPLCODE_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_RXTPLCODE_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_S1SCHGPSPRWDRSV_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_S1SCHGPSPRWDRSV_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_S1SCHGPSPRWDRSV_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_S1SCHGPSPRWDRSV_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_S1SCHGPSPRWDRSV_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_S1SCHGPSPRWDRSV_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_S2SCHGPSPRWDRSV_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_S2SCHGPSPRWDRSV_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_S2SCHGPSPRWDRSV_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_S2SCHGPSPRWDRSV_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_S2SCHGPSPRWDRSV_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_S2SCHGPSPRWDRSV_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SCHGPSEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SCHGPSEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SCHGPSEN_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SCHGPSEN_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SCNROAMLISTIT_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SCNROAMLISTIT_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SCNROAMLISTIT_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SCNROAMLISTIT_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SCNROAMLISTIT_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SCNROAMLISTIT_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SCNROAMLISTIT_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SCNROAMLISTIT_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SQUELCHMODE_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SQUELCHMODE_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SYSTEMCONTROLLERMODE_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SYSTEMCONTROLLERMODE_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SYSTEMCONTROLLERMODE_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SYSTEMCONTROLLERMODE_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_SYSTEMCONTROLLERMODE_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_SYSTEMCONTROLLERMODE_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TALKAROUNDEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TALKAROUNDEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TALKAROUNDEN_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TALKAROUNDEN_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TALKAROUNDEN_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TALKAROUNDEN_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TALKAROUNDEN_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TALKAROUNDEN_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TALKAROUNDEN_5 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TALKAROUNDEN_5", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TALKAROUNDEN_6 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TALKAROUNDEN_6", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TALKAROUNDEN_7 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TALKAROUNDEN_7", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TGLISTIT_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TGLISTIT_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TOCEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TOCEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TRTEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TRTEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TRUNKCHANLISTIT_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TRUNKCHANLISTIT_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXCOMPUDPIPHEADEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXCOMPUDPIPHEADEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXFREQ_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXFREQ_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXINHXPLEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXINHXPLEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXINHXPLEN_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXINHXPLEN_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXINHXPLEN_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXINHXPLEN_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXINHXPLEN_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXINHXPLEN_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXINHXPLEN_5 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXINHXPLEN_5", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXINHXPLEN_6 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXINHXPLEN_6", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXINHXPLEN_8 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXINHXPLEN_8", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXINHXPLEN_9 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXINHXPLEN_9", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXREFFREQ_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXREFFREQ_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_TXTPLCODE_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_TXTPLCODE_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_UKPPERS_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_UKPPERS_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_UKPPERS_2 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_UKPPERS_2", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_UKPPERS_3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_UKPPERS_3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_UKPPERS_4 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_UKPPERS_4", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_UTOSCANEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_UTOSCANEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_VOICEPRIVACYEN_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_VOICEPRIVACYEN_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_CP_VOXSTATE_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_CP_VOXSTATE_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_DecoderDefinitionSelections_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_DecoderDefinitionSelections_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_DMR3 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_DMR3", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_DMR3CAPACITY_1 {
            get {
                return ResourceManager.GetString("ConventionalPersonality_DMR3CAPACITY_1", resourceCulture);
            }
        }
        
        public static string ConventionalPersonality_FirmwareShouldUpgrade {
            get {
                return ResourceManager.GetString("ConventionalPersonality_FirmwareShouldUpgrade", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeatureCallType_A40147_1 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeatureCallType_A40147_1", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_1 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_1", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_2 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_2", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_3 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_3", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_4 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_4", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_5 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeatureDynRegroupChannel_A40144_5", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeatureDynRegroupZone_A40145_1 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeatureDynRegroupZone_A40145_1", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeatureDynRegroupZone_A40145_2 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeatureDynRegroupZone_A40145_2", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeaturesCAIDataRegistration_A7585_1 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeaturesCAIDataRegistration_A7585_1", resourceCulture);
            }
        }
        
        public static string ConventionalSystem_CnvSysFeaturesDynamicIDEnable_A40100_1 {
            get {
                return ResourceManager.GetString("ConventionalSystem_CnvSysFeaturesDynamicIDEnable_A40100_1", resourceCulture);
            }
        }
    }
}
