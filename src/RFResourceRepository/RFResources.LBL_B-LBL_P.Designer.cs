#pragma warning disable 1591

namespace RFResourceRepository {
    public partial class RFResources {
        
        /// <summary>
        ///   Looks up a localized string similar to BDT (Block Data Type) SNO message: SC =1,PI = ?,Retry2,TFst (Sync= u),STOfs = 0,SP = .
        /// </summary>
        public static string LBL_BDT_SNO_MSG {
            get {
                return ResourceManager.GetString("LBL_BDT_SNO_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bluetooth Topic.
        /// </summary>
        public static string LBL_BLUETOOTHTOPIC {
            get {
                return ResourceManager.GetString("LBL_BLUETOOTHTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery Saver Topic.
        /// </summary>
        public static string LBL_BSTOPIC {
            get {
                return ResourceManager.GetString("LBL_BSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BT  DRO or Route .
        /// </summary>
        public static string LBL_BTDTROUTETOPIC {
            get {
                return ResourceManager.GetString("LBL_BTDTROUTETOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build:.
        /// </summary>
        public static string LBL_BUILD {
            get {
                return ResourceManager.GetString("LBL_BUILD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build :.
        /// </summary>
        public static string LBL_BUILD_NUM {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build   :.
        /// </summary>
        public static string LBL_BUILD_NUM_AIRTRACER {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM_AIRTRACER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to     Build  :.
        /// </summary>
        public static string LBL_BUILD_NUM_DEPOTTOOL {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM_DEPOTTOOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build:.
        /// </summary>
        public static string LBL_BUILD_NUM_RDAC {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to     Build:.
        /// </summary>
        public static string LBL_BUILD_NUM_TUNER {
            get {
                return ResourceManager.GetString("LBL_BUILD_NUM_TUNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build  :.
        /// </summary>
        public static string LBL_BUILD_RDAC {
            get {
                return ResourceManager.GetString("LBL_BUILD_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Build :.
        /// </summary>
        public static string LBL_BUILD_TUNER {
            get {
                return ResourceManager.GetString("LBL_BUILD_TUNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Programmable Buttons Topic.
        /// </summary>
        public static string LBL_BUTTONSTOPIC {
            get {
                return ResourceManager.GetString("LBL_BUTTONSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Log.
        /// </summary>
        public static string LBL_CALLLOGTOPIC {
            get {
                return ResourceManager.GetString("LBL_CALLLOGTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CP ESS.
        /// </summary>
        public static string LBL_CAPACITY_PLUS_ESS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_CAPACITY_PLUS_ESS_CMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CP UCL DLL.
        /// </summary>
        public static string LBL_CAPACITY_PLUS_UCL_DLL_TYPE {
            get {
                return ResourceManager.GetString("LBL_CAPACITY_PLUS_UCL_DLL_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CP Rx TG List DLH {Block Data Type}.
        /// </summary>
        public static string LBL_CAPPLUS_RX_TG_LIST_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_CAPPLUS_RX_TG_LIST_DLH_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CP Data Conv.
        /// </summary>
        public static string LBL_CAPPLUSDATACONV {
            get {
                return ResourceManager.GetString("LBL_CAPPLUSDATACONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CP System Conv.
        /// </summary>
        public static string LBL_CAPPLUSSYSCONV {
            get {
                return ResourceManager.GetString("LBL_CAPPLUSSYSCONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capacity Plus Topic.
        /// </summary>
        public static string LBL_CAPPLUSTOPIC {
            get {
                return ResourceManager.GetString("LBL_CAPPLUSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CP Voice Conv.
        /// </summary>
        public static string LBL_CAPPLUSVOICECONV {
            get {
                return ResourceManager.GetString("LBL_CAPPLUSVOICECONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Language：.
        /// </summary>
        public static string LBL_CBO_LANGSEL {
            get {
                return ResourceManager.GetString("LBL_CBO_LANGSEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CFS Features Topic.
        /// </summary>
        public static string LBL_CFSFEATURESTOPIC {
            get {
                return ResourceManager.GetString("LBL_CFSFEATURESTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radio Identity.
        /// </summary>
        public static string LBL_CHK_RADIO_IDENTITY {
            get {
                return ResourceManager.GetString("LBL_CHK_RADIO_IDENTITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sound.
        /// </summary>
        public static string LBL_CHK_SOUND {
            get {
                return ResourceManager.GetString("LBL_CHK_SOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CNV SYS.
        /// </summary>
        public static string LBL_CNV_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_CNV_SYS_CMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conv Accessory Buttons Topic.
        /// </summary>
        public static string LBL_CNVACCBTNTOPIC {
            get {
                return ResourceManager.GetString("LBL_CNVACCBTNTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Channel Accessory Buttons.
        /// </summary>
        public static string LBL_CNVACCBTNTOPIC_M {
            get {
                return ResourceManager.GetString("LBL_CNVACCBTNTOPIC_M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Privacy Accessory Buttons.
        /// </summary>
        public static string LBL_CNVACCBTNTOPIC_P {
            get {
                return ResourceManager.GetString("LBL_CNVACCBTNTOPIC_P", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conv Programmable Buttons Topic.
        /// </summary>
        public static string LBL_CNVBUTTONSTOPIC {
            get {
                return ResourceManager.GetString("LBL_CNVBUTTONSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic Buttons.
        /// </summary>
        public static string LBL_CNVBUTTONSTOPIC_M {
            get {
                return ResourceManager.GetString("LBL_CNVBUTTONSTOPIC_M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Privacy Buttons.
        /// </summary>
        public static string LBL_CNVBUTTONSTOPIC_P {
            get {
                return ResourceManager.GetString("LBL_CNVBUTTONSTOPIC_P", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code 1.
        /// </summary>
        public static string LBL_CODE1_TUNING_TX_BANDITPWR {
            get {
                return ResourceManager.GetString("LBL_CODE1_TUNING_TX_BANDITPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code 2.
        /// </summary>
        public static string LBL_CODE2_TUNING_TX_BANDITPWR {
            get {
                return ResourceManager.GetString("LBL_CODE2_TUNING_TX_BANDITPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code 3.
        /// </summary>
        public static string LBL_CODE3_TUNING_TX_BANDITPWR {
            get {
                return ResourceManager.GetString("LBL_CODE3_TUNING_TX_BANDITPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code 4.
        /// </summary>
        public static string LBL_CODE4_TUNING_TX_BANDITPWR {
            get {
                return ResourceManager.GetString("LBL_CODE4_TUNING_TX_BANDITPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device settings.
        /// </summary>
        public static string LBL_CONNDEVICE {
            get {
                return ResourceManager.GetString("LBL_CONNDEVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Private Contacts.
        /// </summary>
        public static string LBL_CONTACTTOPIC {
            get {
                return ResourceManager.GetString("LBL_CONTACTTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Title.
        /// </summary>
        public static string LBL_CONTROL_TITLE {
            get {
                return ResourceManager.GetString("LBL_CONTROL_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Stations Topic.
        /// </summary>
        public static string LBL_CONTROLSTATIONTOPIC {
            get {
                return ResourceManager.GetString("LBL_CONTROLSTATIONTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conventional Scan.
        /// </summary>
        public static string LBL_CONVENTIONALSCAN {
            get {
                return ResourceManager.GetString("LBL_CONVENTIONALSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conv Scan.
        /// </summary>
        public static string LBL_CONVSCAN {
            get {
                return ResourceManager.GetString("LBL_CONVSCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conv Vote Scan.
        /// </summary>
        public static string LBL_CONVVOTESCAN {
            get {
                return ResourceManager.GetString("LBL_CONVVOTESCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All rights reserved.
        /// </summary>
        public static string LBL_COPYRITE1 {
            get {
                return ResourceManager.GetString("LBL_COPYRITE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copyright © 2021. All rights reserved..
        /// </summary>
        public static string LBL_COPYRITE1_RDAC {
            get {
                return ResourceManager.GetString("LBL_COPYRITE1_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 版权所有©保留所有权利..
        /// </summary>
        public static string LBL_COPYRITE1_SPLASH {
            get {
                return ResourceManager.GetString("LBL_COPYRITE1_SPLASH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copyright © 2021. All rights reserved.
        /// </summary>
        public static string LBL_COPYRITE1_TUNER {
            get {
                return ResourceManager.GetString("LBL_COPYRITE1_TUNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact information at .
        /// </summary>
        public static string LBL_COPYRITE2 {
            get {
                return ResourceManager.GetString("LBL_COPYRITE2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest information at .
        /// </summary>
        public static string LBL_COPYRITE2_RDAC {
            get {
                return ResourceManager.GetString("LBL_COPYRITE2_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Latest information at .
        /// </summary>
        public static string LBL_COPYRITE2_TUNER {
            get {
                return ResourceManager.GetString("LBL_COPYRITE2_TUNER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency Offset Correction:.
        /// </summary>
        public static string LBL_CP_FREQOFFSET {
            get {
                return ResourceManager.GetString("LBL_CP_FREQOFFSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stubby Antenna Clone Mode:.
        /// </summary>
        public static string LBL_CP_STUBBYANTENNA {
            get {
                return ResourceManager.GetString("LBL_CP_STUBBYANTENNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CP  Rx.
        /// </summary>
        public static string LBL_CPRXTOPIC {
            get {
                return ResourceManager.GetString("LBL_CPRXTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CP Tx.
        /// </summary>
        public static string LBL_CPTTXTOPIC {
            get {
                return ResourceManager.GetString("LBL_CPTTXTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CS Available memory.
        /// </summary>
        public static string LBL_CS_AVAIL_MEMORY {
            get {
                return ResourceManager.GetString("LBL_CS_AVAIL_MEMORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ctrl Channel Topic.
        /// </summary>
        public static string LBL_CTRLCHNLTOPIC {
            get {
                return ResourceManager.GetString("LBL_CTRLCHNLTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Waiting Indicator Topic.
        /// </summary>
        public static string LBL_CWIDTOPIC {
            get {
                return ResourceManager.GetString("LBL_CWIDTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Revert Permit List DLH {Block Data Type}.
        /// </summary>
        public static string LBL_DATA_REVERT_PER_LIST_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_DATA_REVERT_PER_LIST_DLH_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Revert Permit List DLT {Block Data Type}.
        /// </summary>
        public static string LBL_DATA_REVERT_PER_LIST_DLT_TYPE {
            get {
                return ResourceManager.GetString("LBL_DATA_REVERT_PER_LIST_DLT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data PTT.
        /// </summary>
        public static string LBL_DATAPTTTOPIC {
            get {
                return ResourceManager.GetString("LBL_DATAPTTTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete All Topic.
        /// </summary>
        public static string LBL_DELETEALLTOPIC {
            get {
                return ResourceManager.GetString("LBL_DELETEALLTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Firmware File.
        /// </summary>
        public static string LBL_DELFILE {
            get {
                return ResourceManager.GetString("LBL_DELFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete language pack.
        /// </summary>
        public static string LBL_DELLANPACK {
            get {
                return ResourceManager.GetString("LBL_DELLANPACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converting.
        /// </summary>
        public static string LBL_DEVICECONVERT {
            get {
                return ResourceManager.GetString("LBL_DEVICECONVERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm if modified device information (Enter EID Mode / File Name) has been saved to the radio..
        /// </summary>
        public static string LBL_DEVICEINFOCONFIG_WARNING_MSG {
            get {
                return ResourceManager.GetString("LBL_DEVICEINFOCONFIG_WARNING_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataConv Recover Device.
        /// </summary>
        public static string LBL_DEVICERECOVER {
            get {
                return ResourceManager.GetString("LBL_DEVICERECOVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DataConv Update Device.
        /// </summary>
        public static string LBL_DEVICEUPDATE {
            get {
                return ResourceManager.GetString("LBL_DEVICEUPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SEL[5-DEC] DSP available memory:.
        /// </summary>
        public static string LBL_DG_SEL5DECDAVAIL {
            get {
                return ResourceManager.GetString("LBL_DG_SEL5DECDAVAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SEL[5-DEC] DSP memory:.
        /// </summary>
        public static string LBL_DG_SEL5DECDMEM {
            get {
                return ResourceManager.GetString("LBL_DG_SEL5DECDMEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Conv 6.25.
        /// </summary>
        public static string LBL_DGTLCONV6PT25 {
            get {
                return ResourceManager.GetString("LBL_DGTLCONV6PT25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital EMR Ind System.
        /// </summary>
        public static string LBL_DIGEMRINDSYSTITLE {
            get {
                return ResourceManager.GetString("LBL_DIGEMRINDSYSTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital EMR System.
        /// </summary>
        public static string LBL_DIGEMRSYSTILE {
            get {
                return ResourceManager.GetString("LBL_DIGEMRSYSTILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital ESS.
        /// </summary>
        public static string LBL_DIGITAL_ESS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_DIGITAL_ESS_CMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital UCL DLL.
        /// </summary>
        public static string LBL_DIGITAL_UCL_DLL_TYPE {
            get {
                return ResourceManager.GetString("LBL_DIGITAL_UCL_DLL_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Audio Topic.
        /// </summary>
        public static string LBL_DIGITALAUDIOTOPIC {
            get {
                return ResourceManager.GetString("LBL_DIGITALAUDIOTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Backhaul Topic.
        /// </summary>
        public static string LBL_DIGITALBACKHAULTOPIC {
            get {
                return ResourceManager.GetString("LBL_DIGITALBACKHAULTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Digital Signalling Topic.
        /// </summary>
        public static string LBL_DIGSIGTOPIC {
            get {
                return ResourceManager.GetString("LBL_DIGSIGTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New firmware (after module upgraded, recover Radio ID, Contacts, Tot, and All Call back to default).
        /// </summary>
        public static string LBL_DIINSTRUCTION {
            get {
                return ResourceManager.GetString("LBL_DIINSTRUCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DMM.
        /// </summary>
        public static string LBL_DMM {
            get {
                return ResourceManager.GetString("LBL_DMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dmr 3 Topic.
        /// </summary>
        public static string LBL_DMR3TOPIC {
            get {
                return ResourceManager.GetString("LBL_DMR3TOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNS Address Topic .
        /// </summary>
        public static string LBL_DNSADDRESSTOPIC {
            get {
                return ResourceManager.GetString("LBL_DNSADDRESSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DOS Topic.
        /// </summary>
        public static string LBL_DOSTOPIC {
            get {
                return ResourceManager.GetString("LBL_DOSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Packaging firmware file to download.
        /// </summary>
        public static string LBL_DOWNLOADFILE {
            get {
                return ResourceManager.GetString("LBL_DOWNLOADFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DSS Topic.
        /// </summary>
        public static string LBL_DSSTOPIC {
            get {
                return ResourceManager.GetString("LBL_DSSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DTMF Topic.
        /// </summary>
        public static string LBL_DTMFTOPIC {
            get {
                return ResourceManager.GetString("LBL_DTMFTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter EID mode.
        /// </summary>
        public static string LBL_EID_ENTER {
            get {
                return ResourceManager.GetString("LBL_EID_ENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emerald Repeater.
        /// </summary>
        public static string LBL_EMERALDREPEATER {
            get {
                return ResourceManager.GetString("LBL_EMERALDREPEATER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency.
        /// </summary>
        public static string LBL_EMERGENCY {
            get {
                return ResourceManager.GetString("LBL_EMERGENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency Topic.
        /// </summary>
        public static string LBL_EMERGENCYTOPIC {
            get {
                return ResourceManager.GetString("LBL_EMERGENCYTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature return:.
        /// </summary>
        public static string LBL_FEATURE_RETURN_INFO {
            get {
                return ResourceManager.GetString("LBL_FEATURE_RETURN_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File name:.
        /// </summary>
        public static string LBL_FILE_NAME {
            get {
                return ResourceManager.GetString("LBL_FILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finalize.
        /// </summary>
        public static string LBL_FINALIZE {
            get {
                return ResourceManager.GetString("LBL_FINALIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find What:.
        /// </summary>
        public static string LBL_FIND_WHAT {
            get {
                return ResourceManager.GetString("LBL_FIND_WHAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find By.
        /// </summary>
        public static string LBL_FINDBY {
            get {
                return ResourceManager.GetString("LBL_FINDBY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flexible Rx List Topic.
        /// </summary>
        public static string LBL_FLEXIBLERXLISTTOPIC {
            get {
                return ResourceManager.GetString("LBL_FLEXIBLERXLISTTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FPGA:.
        /// </summary>
        public static string LBL_FPGAREVERT {
            get {
                return ResourceManager.GetString("LBL_FPGAREVERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Front Program Topic.
        /// </summary>
        public static string LBL_FRNTPROGRAMTOPIC {
            get {
                return ResourceManager.GetString("LBL_FRNTPROGRAMTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HIPWR Mobile Power.
        /// </summary>
        public static string LBL_HIPWR_TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("LBL_HIPWR_TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horn and Lights Topic.
        /// </summary>
        public static string LBL_HORNANDLIGHTSTOPIC {
            get {
                return ResourceManager.GetString("LBL_HORNANDLIGHTSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Icon name:.
        /// </summary>
        public static string LBL_ICON_NAME {
            get {
                return ResourceManager.GetString("LBL_ICON_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Icon name   :.
        /// </summary>
        public static string LBL_ICON_NAME_RDAC {
            get {
                return ResourceManager.GetString("LBL_ICON_NAME_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open a Saved File.
        /// </summary>
        public static string LBL_ID_FILE_OPEN {
            get {
                return ResourceManager.GetString("LBL_ID_FILE_OPEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save As.
        /// </summary>
        public static string LBL_ID_FILE_SAVE {
            get {
                return ResourceManager.GetString("LBL_ID_FILE_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File name:.
        /// </summary>
        public static string LBL_ID_FILENAME {
            get {
                return ResourceManager.GetString("LBL_ID_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files of type:.
        /// </summary>
        public static string LBL_ID_FILESOFTYPE {
            get {
                return ResourceManager.GetString("LBL_ID_FILESOFTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as type:.
        /// </summary>
        public static string LBL_ID_FILESOFTYPESAVE {
            get {
                return ResourceManager.GetString("LBL_ID_FILESOFTYPESAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Look in:.
        /// </summary>
        public static string LBL_ID_LOOKIN {
            get {
                return ResourceManager.GetString("LBL_ID_LOOKIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save in.
        /// </summary>
        public static string LBL_ID_SAVEIN {
            get {
                return ResourceManager.GetString("LBL_ID_SAVEIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indoor Location List Topic.
        /// </summary>
        public static string LBL_INDOORLOCATIONLISTOPIC {
            get {
                return ResourceManager.GetString("LBL_INDOORLOCATIONLISTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indoor Location Topic.
        /// </summary>
        public static string LBL_INDOORLOCATIONTOPIC {
            get {
                return ResourceManager.GetString("LBL_INDOORLOCATIONTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Rptr Prog Topic.
        /// </summary>
        public static string LBL_IPRPTRPROGTOPIC {
            get {
                return ResourceManager.GetString("LBL_IPRPTRPROGTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Topic.
        /// </summary>
        public static string LBL_IPTOPIC {
            get {
                return ResourceManager.GetString("LBL_IPTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job tickets:.
        /// </summary>
        public static string LBL_JOBTICKETS {
            get {
                return ResourceManager.GetString("LBL_JOBTICKETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language Pack Topic.
        /// </summary>
        public static string LBL_LANGPACKTOPIC {
            get {
                return ResourceManager.GetString("LBL_LANGPACKTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LCP Standards List DLH {Block Data Type}.
        /// </summary>
        public static string LBL_LCP_STLST_DLH_TYPE {
            get {
                return ResourceManager.GetString("LBL_LCP_STLST_DLH_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LCP Standards List DLT {Block Data Type}.
        /// </summary>
        public static string LBL_LCP_STLST_DLT_TYPE {
            get {
                return ResourceManager.GetString("LBL_LCP_STLST_DLT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LCP Data Conv.
        /// </summary>
        public static string LBL_LINKEDCAPPLUSDATACONV {
            get {
                return ResourceManager.GetString("LBL_LINKEDCAPPLUSDATACONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LCP System Conv.
        /// </summary>
        public static string LBL_LINKEDCAPPLUSSYSCONV {
            get {
                return ResourceManager.GetString("LBL_LINKEDCAPPLUSSYSCONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LCP Voice Conv.
        /// </summary>
        public static string LBL_LINKEDCAPPLUSVOICECONV {
            get {
                return ResourceManager.GetString("LBL_LINKEDCAPPLUSVOICECONV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading.
        /// </summary>
        public static string LBL_LOADFILE {
            get {
                return ResourceManager.GetString("LBL_LOADFILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load language pack.
        /// </summary>
        public static string LBL_LOADLANPACK {
            get {
                return ResourceManager.GetString("LBL_LOADLANPACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LOW Mobile Power.
        /// </summary>
        public static string LBL_LOWPWR_TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("LBL_LOWPWR_TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LRRP Topic.
        /// </summary>
        public static string LBL_LRRPTOPIC {
            get {
                return ResourceManager.GetString("LBL_LRRPTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LW Topic.
        /// </summary>
        public static string LBL_LWTOPIC {
            get {
                return ResourceManager.GetString("LBL_LWTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Match Case.
        /// </summary>
        public static string LBL_MATCH_CASE {
            get {
                return ResourceManager.GetString("LBL_MATCH_CASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MBPTT Topic.
        /// </summary>
        public static string LBL_MBPTTTOPIC {
            get {
                return ResourceManager.GetString("LBL_MBPTTTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Messages Update Topic.
        /// </summary>
        public static string LBL_MDC_MSG_UPDTOPIC {
            get {
                return ResourceManager.GetString("LBL_MDC_MSG_UPDTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC Status Update Topic.
        /// </summary>
        public static string LBL_MDC_STAT_UPDTOPIC {
            get {
                return ResourceManager.GetString("LBL_MDC_STAT_UPDTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC SYS.
        /// </summary>
        public static string LBL_MDC_SYS_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_MDC_SYS_CMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDCEMR Topic.
        /// </summary>
        public static string LBL_MDCEMRTOPIC {
            get {
                return ResourceManager.GetString("LBL_MDCEMRTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MDC System.
        /// </summary>
        public static string LBL_MDCSYSTTITLE {
            get {
                return ResourceManager.GetString("LBL_MDCSYSTTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory Chart Topic.
        /// </summary>
        public static string LBL_MEMORYCHARTTOPIC {
            get {
                return ResourceManager.GetString("LBL_MEMORYCHARTTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mic Topic.
        /// </summary>
        public static string LBL_MICTOPIC {
            get {
                return ResourceManager.GetString("LBL_MICTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model:.
        /// </summary>
        public static string LBL_MODELTYPE {
            get {
                return ResourceManager.GetString("LBL_MODELTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Movement Topic.
        /// </summary>
        public static string LBL_MOVEMENTTOPIC {
            get {
                return ResourceManager.GetString("LBL_MOVEMENTTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Msg Upd Topic.
        /// </summary>
        public static string LBL_MSGUPDTOPIC {
            get {
                return ResourceManager.GetString("LBL_MSGUPDTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personality Multiple Channel Persona.
        /// </summary>
        public static string LBL_MULTCHNPERS_TITLE {
            get {
                return ResourceManager.GetString("LBL_MULTCHNPERS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string LBL_MULTICALLADDR_MAX_HDR {
            get {
                return ResourceManager.GetString("LBL_MULTICALLADDR_MAX_HDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string LBL_MULTICALLADDR_MIN_HDR {
            get {
                return ResourceManager.GetString("LBL_MULTICALLADDR_MIN_HDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Call Address Topic.
        /// </summary>
        public static string LBL_MULTICALLADDRTOPIC {
            get {
                return ResourceManager.GetString("LBL_MULTICALLADDRTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        public static string LBL_MULTICALLSTAT_MAX_HDR {
            get {
                return ResourceManager.GetString("LBL_MULTICALLSTAT_MAX_HDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string LBL_MULTICALLSTAT_MIN_HDR {
            get {
                return ResourceManager.GetString("LBL_MULTICALLSTAT_MIN_HDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Call Status Topic.
        /// </summary>
        public static string LBL_MULTICALLSTATTOPIC {
            get {
                return ResourceManager.GetString("LBL_MULTICALLSTATTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Site Control Channel Topic.
        /// </summary>
        public static string LBL_MULTISIT_CONTRLTOPIC {
            get {
                return ResourceManager.GetString("LBL_MULTISIT_CONTRLTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Site System Topic.
        /// </summary>
        public static string LBL_MULTISIT_SYSTOPIC {
            get {
                return ResourceManager.GetString("LBL_MULTISIT_SYSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Site Peer.
        /// </summary>
        public static string LBL_MULTISITE_PEER_CMP_TYPE {
            get {
                return ResourceManager.GetString("LBL_MULTISITE_PEER_CMP_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Site Topic.
        /// </summary>
        public static string LBL_MULTISITETOPIC {
            get {
                return ResourceManager.GetString("LBL_MULTISITETOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network NTP Server Topic.
        /// </summary>
        public static string LBL_NETWORKNTPSERVERTOPIC {
            get {
                return ResourceManager.GetString("LBL_NETWORKNTPSERVERTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Setting Topic.
        /// </summary>
        public static string LBL_NETWORKSETTINGTOPIC {
            get {
                return ResourceManager.GetString("LBL_NETWORKSETTINGTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Title.
        /// </summary>
        public static string LBL_NETWORKTITLE {
            get {
                return ResourceManager.GetString("LBL_NETWORKTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network WiFi Enterprise Topic.
        /// </summary>
        public static string LBL_NETWORKWIFIENTERPRISETOPIC {
            get {
                return ResourceManager.GetString("LBL_NETWORKWIFIENTERPRISETOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network WiFi Topic.
        /// </summary>
        public static string LBL_NETWORKWIFITOPIC {
            get {
                return ResourceManager.GetString("LBL_NETWORKWIFITOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Movement Topic.
        /// </summary>
        public static string LBL_NOMOVEMENTTOPIC {
            get {
                return ResourceManager.GetString("LBL_NOMOVEMENTTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OneTouch.
        /// </summary>
        public static string LBL_ONETOUCHCALLTOPIC {
            get {
                return ResourceManager.GetString("LBL_ONETOUCHCALLTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One Touch Key Press Topic.
        /// </summary>
        public static string LBL_ONETOUCHKEYPRESSTOPIC {
            get {
                return ResourceManager.GetString("LBL_ONETOUCHKEYPRESSTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Otapp Topic.
        /// </summary>
        public static string LBL_OTAPTOPIC {
            get {
                return ResourceManager.GetString("LBL_OTAPTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OTAR Topic.
        /// </summary>
        public static string LBL_OTAR_TOPIC {
            get {
                return ResourceManager.GetString("LBL_OTAR_TOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P1LP Mobile Power.
        /// </summary>
        public static string LBL_P1LP_TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("LBL_P1LP_TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P1PWR Mobile Power.
        /// </summary>
        public static string LBL_P1PWR_TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("LBL_P1PWR_TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P1PWR RDAC.
        /// </summary>
        public static string LBL_P1PWR_TUNING_TX_RDAC {
            get {
                return ResourceManager.GetString("LBL_P1PWR_TUNING_TX_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P2LP Mobile Power.
        /// </summary>
        public static string LBL_P2LP_TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("LBL_P2LP_TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P2PWR Mobile Power.
        /// </summary>
        public static string LBL_P2PWR_TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("LBL_P2PWR_TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P2PWR RDAC.
        /// </summary>
        public static string LBL_P2PWR_TUNING_TX_RDAC {
            get {
                return ResourceManager.GetString("LBL_P2PWR_TUNING_TX_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P3PWR Mobile Power.
        /// </summary>
        public static string LBL_P3PWR_TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("LBL_P3PWR_TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P3PWR RDAC.
        /// </summary>
        public static string LBL_P3PWR_TUNING_TX_RDAC {
            get {
                return ResourceManager.GetString("LBL_P3PWR_TUNING_TX_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P4PWR Mobile Power.
        /// </summary>
        public static string LBL_P4PWR_TUNING_TX_MOBILEPWR {
            get {
                return ResourceManager.GetString("LBL_P4PWR_TUNING_TX_MOBILEPWR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P4PWR RDAC.
        /// </summary>
        public static string LBL_P4PWR_TUNING_TX_RDAC {
            get {
                return ResourceManager.GetString("LBL_P4PWR_TUNING_TX_RDAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password:.
        /// </summary>
        public static string LBL_PASSWORD {
            get {
                return ResourceManager.GetString("LBL_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent complete:.
        /// </summary>
        public static string LBL_PERCENTCOMP {
            get {
                return ResourceManager.GetString("LBL_PERCENTCOMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone Config Topic.
        /// </summary>
        public static string LBL_PHONECONFIGTOPIC {
            get {
                return ResourceManager.GetString("LBL_PHONECONFIGTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power-Up Topic.
        /// </summary>
        public static string LBL_POWERUPTOPIC {
            get {
                return ResourceManager.GetString("LBL_POWERUPTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preconfigured Call Topic.
        /// </summary>
        public static string LBL_PRECONFIGUREDCALLTOPIC {
            get {
                return ResourceManager.GetString("LBL_PRECONFIGUREDCALLTOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pref Site Topic.
        /// </summary>
        public static string LBL_PREFSITETOPIC {
            get {
                return ResourceManager.GetString("LBL_PREFSITETOPIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev Prog Feature Set Op Mode List Software Pot 2.
        /// </summary>
        public static string LBL_PREVPROGSFT_TUNING_RX_FEF_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_RX_FEF_SOFTPOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev Prog Feature Set Op Mode List Software Pot 4.
        /// </summary>
        public static string LBL_PREVPROGSFT_TUNING_RX_RATVOL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_RX_RATVOL_SOFTPOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev Prog Feature Set Op Mode List Software Pot.
        /// </summary>
        public static string LBL_PREVPROGSFT_TUNING_RX_REFOSC_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_RX_REFOSC_SOFTPOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev Prog Feature Set Op Mode List Software Pot 3.
        /// </summary>
        public static string LBL_PREVPROGSFT_TUNING_RX_WLEQUATION2800HZ_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_RX_WLEQUATION2800HZ_SOFTPOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev Prog Feature Set Op Mode List Software Pot 5.
        /// </summary>
        public static string LBL_PREVPROGSFT_TUNING_RX_WLEQUATION400HZ_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_RX_WLEQUATION400HZ_SOFTPOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev Prog Feature Set Op Mode List Software Pot 6.
        /// </summary>
        public static string LBL_PREVPROGSFT_TUNING_RX_WLLEVEL_SOFTPOT {
            get {
                return ResourceManager.GetString("LBL_PREVPROGSFT_TUNING_RX_WLLEVEL_SOFTPOT", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
