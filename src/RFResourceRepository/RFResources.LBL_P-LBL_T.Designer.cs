namespace RFResourceRepository {
    public partial class RFResources {
        
        public static string LBL_PREVPROGSFT_TUNING_TX_MODBAL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_MODBAL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_MODLIMIT_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_MODLIMIT_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_PABIAS_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_PABIAS_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_PABIAS1_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_PABIAS1_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_PABIAS2_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_PABIAS2_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_PWRHI_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_PWRHI_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_PWRLOW_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_PWRLOW_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_REFOSC_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_REFOSC_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT_LAYOUT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_SPUR_SOFTPOT_LAYOUT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_SQUELCHLEVEL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_SQUELCHLEVEL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_VCBPWRHI_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_VCBPWRHI_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PREVPROGSFT_TUNING_TX_WLLEVEL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_TX_WLLEVEL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_PRG_WARN_TEXT {
            get {
                return ResourceManager.GetString("LBL_PRG_WARN_TEXT", resourceCulture);
            }
        }
        
        public static string LBL_PRIORITYSCAN {
            get {
                return ResourceManager.GetString("LBL_PRIORITYSCAN", resourceCulture);
            }
        }
        
        public static string LBL_PRIVACY_TOPIC {
            get {
                return ResourceManager.GetString("LBL_PRIVACY_TOPIC", resourceCulture);
            }
        }
        
        public static string LBL_PROGBLANKING {
            get {
                return ResourceManager.GetString("LBL_PROGBLANKING", resourceCulture);
            }
        }
        
        public static string LBL_PROGCLONING {
            get {
                return ResourceManager.GetString("LBL_PROGCLONING", resourceCulture);
            }
        }
        
        public static string LBL_PROGFLASHING {
            get {
                return ResourceManager.GetString("LBL_PROGFLASHING", resourceCulture);
            }
        }
        
        public static string LBL_PROGMENUTITLE {
            get {
                return ResourceManager.GetString("LBL_PROGMENUTITLE", resourceCulture);
            }
        }
        
        public static string LBL_PROGREADDEVICE_PREP {
            get {
                return ResourceManager.GetString("LBL_PROGREADDEVICE_PREP", resourceCulture);
            }
        }
        
        public static string LBL_PROGREADING {
            get {
                return ResourceManager.GetString("LBL_PROGREADING", resourceCulture);
            }
        }
        
        public static string LBL_PROGRESS_REGISTRATION {
            get {
                return ResourceManager.GetString("LBL_PROGRESS_REGISTRATION", resourceCulture);
            }
        }
        
        public static string LBL_PROGWRITING {
            get {
                return ResourceManager.GetString("LBL_PROGWRITING", resourceCulture);
            }
        }
        
        public static string LBL_QCII_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_QCII_SYS_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_QCII_UCL_DLL_TYPE {
            get {
                return ResourceManager.GetString("LBL_QCII_UCL_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_QCIITOPIC {
            get {
                return ResourceManager.GetString("LBL_QCIITOPIC", resourceCulture);
            }
        }
        
        public static string LBL_RADIO_IDENTIFIER {
            get {
                return ResourceManager.GetString("LBL_RADIO_IDENTIFIER", resourceCulture);
            }
        }
        
        public static string LBL_RADIOLOCKTOPIC {
            get {
                return ResourceManager.GetString("LBL_RADIOLOCKTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_RADIONETWORKTOPIC {
            get {
                return ResourceManager.GetString("LBL_RADIONETWORKTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_RAS_TOPIC {
            get {
                return ResourceManager.GetString("LBL_RAS_TOPIC", resourceCulture);
            }
        }
        
        public static string LBL_RC_TXHGHPWR_TONGA_CHOICE {
            get {
                return ResourceManager.GetString("LBL_RC_TXHGHPWR_TONGA_CHOICE", resourceCulture);
            }
        }
        
        public static string LBL_REGISTER_INFO {
            get {
                return ResourceManager.GetString("LBL_REGISTER_INFO", resourceCulture);
            }
        }
        
        public static string LBL_REGISTER_WARN {
            get {
                return ResourceManager.GetString("LBL_REGISTER_WARN", resourceCulture);
            }
        }
        
        public static string LBL_REGISTRATION_COMPLETE {
            get {
                return ResourceManager.GetString("LBL_REGISTRATION_COMPLETE", resourceCulture);
            }
        }
        
        public static string LBL_RETURN_COMPLETE {
            get {
                return ResourceManager.GetString("LBL_RETURN_COMPLETE", resourceCulture);
            }
        }
        
        public static string LBL_RETURN_INFORMATION {
            get {
                return ResourceManager.GetString("LBL_RETURN_INFORMATION", resourceCulture);
            }
        }
        
        public static string Lbl_returnBegin {
            get {
                return ResourceManager.GetString("Lbl_returnBegin", resourceCulture);
            }
        }
        
        public static string Lbl_returnFinish {
            get {
                return ResourceManager.GetString("Lbl_returnFinish", resourceCulture);
            }
        }
        
        public static string LBL_RP_CNC_SYS {
            get {
                return ResourceManager.GetString("LBL_RP_CNC_SYS", resourceCulture);
            }
        }
        
        public static string LBL_RTCTOPIC {
            get {
                return ResourceManager.GetString("LBL_RTCTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_RX_TG_LIST_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_RX_TG_LIST_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_RXBOARD {
            get {
                return ResourceManager.GetString("LBL_RXBOARD", resourceCulture);
            }
        }
        
        public static string LBL_RXTX {
            get {
                return ResourceManager.GetString("LBL_RXTX", resourceCulture);
            }
        }
        
        public static string LBL_S5SSDECDSNGLTNTOPIC {
            get {
                return ResourceManager.GetString("LBL_S5SSDECDSNGLTNTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_S5SSENCDSNGLTNTOPIC {
            get {
                return ResourceManager.GetString("LBL_S5SSENCDSNGLTNTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SCAN_PER_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_SCAN_PER_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_SCANTOPIC {
            get {
                return ResourceManager.GetString("LBL_SCANTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SCHEDULED_GPSTOPIC {
            get {
                return ResourceManager.GetString("LBL_SCHEDULED_GPSTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SEL5DECDTOPIC {
            get {
                return ResourceManager.GetString("LBL_SEL5DECDTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SEL5ENCDTOPIC {
            get {
                return ResourceManager.GetString("LBL_SEL5ENCDTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SEL5RADIOIDTOPIC {
            get {
                return ResourceManager.GetString("LBL_SEL5RADIOIDTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SELECT5 {
            get {
                return ResourceManager.GetString("LBL_SELECT5", resourceCulture);
            }
        }
        
        public static string LBL_SELECTED_REGISTERED {
            get {
                return ResourceManager.GetString("LBL_SELECTED_REGISTERED", resourceCulture);
            }
        }
        
        public static string LBL_SELECTED_VIEW_ITEMS {
            get {
                return ResourceManager.GetString("LBL_SELECTED_VIEW_ITEMS", resourceCulture);
            }
        }
        
        public static string LBL_SERVICSTOPIC {
            get {
                return ResourceManager.GetString("LBL_SERVICSTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SHOWHIDE_WARNING {
            get {
                return ResourceManager.GetString("LBL_SHOWHIDE_WARNING", resourceCulture);
            }
        }
        
        public static string LBL_SINGLEMODELTYPE {
            get {
                return ResourceManager.GetString("LBL_SINGLEMODELTYPE", resourceCulture);
            }
        }
        
        public static string LBL_SITETOPIC {
            get {
                return ResourceManager.GetString("LBL_SITETOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SITEUPDTOPIC {
            get {
                return ResourceManager.GetString("LBL_SITEUPDTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SLT_5_AUTO_ACK_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_SLT_5_AUTO_ACK_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_SLT_5_CALL_DLL_TYPE {
            get {
                return ResourceManager.GetString("LBL_SLT_5_CALL_DLL_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_SLT_5_DECODER_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_SLT_5_DECODER_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_SLT_5_ENCODER_SEQU_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_SLT_5_ENCODER_SEQU_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_SLT_5_SIGNAL_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_SLT_5_SIGNAL_SYS_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_SMRTZONETOPIC {
            get {
                return ResourceManager.GetString("LBL_SMRTZONETOPIC", resourceCulture);
            }
        }
        
        public static string LBL_ST_SRCH_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_ST_SRCH_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_ST_SRCH_DLT_TYPE {
            get {
                return ResourceManager.GetString("LBL_ST_SRCH_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_STATUS_RETURN {
            get {
                return ResourceManager.GetString("LBL_STATUS_RETURN", resourceCulture);
            }
        }
        
        public static string LBL_STATUSTOPIC {
            get {
                return ResourceManager.GetString("LBL_STATUSTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_STATUSUPDTOPIC {
            get {
                return ResourceManager.GetString("LBL_STATUSUPDTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_SYSKEY_FILELOC {
            get {
                return ResourceManager.GetString("LBL_SYSKEY_FILELOC", resourceCulture);
            }
        }
        
        public static string LBL_SZTRESHTOPIC {
            get {
                return ResourceManager.GetString("LBL_SZTRESHTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TARGETIDTOPIC {
            get {
                return ResourceManager.GetString("LBL_TARGETIDTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TELEMETRYTITLE {
            get {
                return ResourceManager.GetString("LBL_TELEMETRYTITLE", resourceCulture);
            }
        }
        
        public static string LBL_TEXTMSGTITLE {
            get {
                return ResourceManager.GetString("LBL_TEXTMSGTITLE", resourceCulture);
            }
        }
        
        public static string LBL_TGTOPIC {
            get {
                return ResourceManager.GetString("LBL_TGTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TIMESERVERTOPIC {
            get {
                return ResourceManager.GetString("LBL_TIMESERVERTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TIMEZONETOPIC {
            get {
                return ResourceManager.GetString("LBL_TIMEZONETOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TLTOPIC {
            get {
                return ResourceManager.GetString("LBL_TLTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TMSTOPIC {
            get {
                return ResourceManager.GetString("LBL_TMSTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TOP {
            get {
                return ResourceManager.GetString("LBL_TOP", resourceCulture);
            }
        }
        
        public static string LBL_TOPDISPLAYTOPIC {
            get {
                return ResourceManager.GetString("LBL_TOPDISPLAYTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TRADEMARK {
            get {
                return ResourceManager.GetString("LBL_TRADEMARK", resourceCulture);
            }
        }
        
        public static string LBL_TRADEMARK_RDAC {
            get {
                return ResourceManager.GetString("LBL_TRADEMARK_RDAC", resourceCulture);
            }
        }
        
        public static string LBL_TRADEMARK_TUNER {
            get {
                return ResourceManager.GetString("LBL_TRADEMARK_TUNER", resourceCulture);
            }
        }
        
        public static string LBL_TRK_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_TRK_SYS_CMP_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_TRKACCBTNTOPIC {
            get {
                return ResourceManager.GetString("LBL_TRKACCBTNTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TRKACCBTNTOPIC_M {
            get {
                return ResourceManager.GetString("LBL_TRKACCBTNTOPIC_M", resourceCulture);
            }
        }
        
        public static string LBL_TRKACCBTNTOPIC_P {
            get {
                return ResourceManager.GetString("LBL_TRKACCBTNTOPIC_P", resourceCulture);
            }
        }
        
        public static string LBL_TRKAGTOPIC {
            get {
                return ResourceManager.GetString("LBL_TRKAGTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TRKBTNTOPIC {
            get {
                return ResourceManager.GetString("LBL_TRKBTNTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TRKBUTTONSTOPIC_M {
            get {
                return ResourceManager.GetString("LBL_TRKBUTTONSTOPIC_M", resourceCulture);
            }
        }
        
        public static string LBL_TRKBUTTONSTOPIC_P {
            get {
                return ResourceManager.GetString("LBL_TRKBUTTONSTOPIC_P", resourceCulture);
            }
        }
        
        public static string LBL_TRKEPEMERTOPIC {
            get {
                return ResourceManager.GetString("LBL_TRKEPEMERTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TRKPFAILSOFTFREQTOPIC {
            get {
                return ResourceManager.GetString("LBL_TRKPFAILSOFTFREQTOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TRKSYSCC {
            get {
                return ResourceManager.GetString("LBL_TRKSYSCC", resourceCulture);
            }
        }
        
        public static string LBL_TRKSYSSITE {
            get {
                return ResourceManager.GetString("LBL_TRKSYSSITE", resourceCulture);
            }
        }
        
        public static string LBL_TRUNK_PER_LIST_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_TRUNK_PER_LIST_DLH_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_TRUNK_PER_LIST_DLT_TYPE {
            get {
                return ResourceManager.GetString("LBL_TRUNK_PER_LIST_DLT_TYPE", resourceCulture);
            }
        }
        
        public static string LBL_TRUNKGENERAL {
            get {
                return ResourceManager.GetString("LBL_TRUNKGENERAL", resourceCulture);
            }
        }
        
        public static string LBL_TRUNKSYSFIELDS {
            get {
                return ResourceManager.GetString("LBL_TRUNKSYSFIELDS", resourceCulture);
            }
        }
        
        public static string LBL_TTS_TOPIC {
            get {
                return ResourceManager.GetString("LBL_TTS_TOPIC", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_BER_SYNCDETECTED {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_BER_SYNCDETECTED", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_BER_SYNCSTATUS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_BER_SYNCSTATUS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_AMPLITUDE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_AMPLITUDE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_BUTTON {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_BUTTON", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_COMPENSATED_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_COMPENSATED_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_PHASE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_PHASE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_800_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_800_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_AMPLITUDE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_AMPLITUDE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_BUTTON {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_BUTTON", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_COMPENSATED_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_COMPENSATED_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_PHASE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_PHASE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_900_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_900_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_AMPLITUDE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_AMPLITUDE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_BUTTON {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_BUTTON", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_COMPENSATED_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_COMPENSATED_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_PHASE_ERROR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_PHASE_ERROR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_SBS {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_SBS", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_DCA_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_DCA_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_FEF_BUTTON {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_FEF_BUTTON", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_FEF_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_FEF_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_FEF_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_FEF_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_RATVOL_MINIMUM_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_RATVOL_MINIMUM_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_RATVOL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_RATVOL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_RATVOL_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_RATVOL_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_RATVOL_TUNINGFREQ_BANDIT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_RATVOL_TUNINGFREQ_BANDIT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_REFOSC_FREQERR {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_REFOSC_FREQERR", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_REFOSC_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_REFOSC_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_REFOSC_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_REFOSC_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLEQUATION2800HZ_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLEQUATION2800HZ_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLEQUATION2800HZ_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLEQUATION2800HZ_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLEQUATION400HZ_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLEQUATION400HZ_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLEQUATION400HZ_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLEQUATION400HZ_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLLEVEL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLLEVEL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_RX_WLLEVEL_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_RX_WLLEVEL_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MOBILEPWR_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MOBILEPWR_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MODBAL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MODBAL_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MODBAL_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MODBAL_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MODLIMIT_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MODLIMIT_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_MODLIMIT_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_MODLIMIT_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PABIAS1_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PABIAS1_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PABIAS1_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PABIAS1_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PABIAS2_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PABIAS2_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PABIAS2_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PABIAS2_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWMSPUR_HIGH_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWMSPUR_LOW_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWMSPUR_PWM_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWMSPUR_TAG {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWMSPUR_TAG", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRHI_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRHI_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRHI_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRHI_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRLOW_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRLOW_SOFTPOT", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRLOW_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRLOW_TUNINGFREQ", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_PWRLOW_WARNING {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_PWRLOW_WARNING", resourceCulture);
            }
        }
        
        public static string LBL_TUNING_TX_RDAC_TUNINGFREQ {
            get {
                return ResourceManager.GetString("LBL_TUNING_TX_RDAC_TUNINGFREQ", resourceCulture);
            }
        }
    }
}
