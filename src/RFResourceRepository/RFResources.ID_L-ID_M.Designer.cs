namespace RFResourceRepository {
    public partial class RFResources {
        
        public static string ID_LEADINGEDGE {
            get {
                return ResourceManager.GetString("ID_LEADINGEDGE", resourceCulture);
            }
        }
        
        public static string ID_LEADINGONLY {
            get {
                return ResourceManager.GetString("ID_LEADINGONLY", resourceCulture);
            }
        }
        
        public static string ID_LEAST {
            get {
                return ResourceManager.GetString("ID_LEAST", resourceCulture);
            }
        }
        
        public static string ID_LED {
            get {
                return ResourceManager.GetString("ID_LED", resourceCulture);
            }
        }
        
        public static string ID_LEFT {
            get {
                return ResourceManager.GetString("ID_LEFT", resourceCulture);
            }
        }
        
        public static string ID_LEFTARROW {
            get {
                return ResourceManager.GetString("ID_LEFTARROW", resourceCulture);
            }
        }
        
        public static string ID_LEFTLIGHT {
            get {
                return ResourceManager.GetString("ID_LEFTLIGHT", resourceCulture);
            }
        }
        
        public static string ID_LEFTLIGHTBUTTON {
            get {
                return ResourceManager.GetString("ID_LEFTLIGHTBUTTON", resourceCulture);
            }
        }
        
        public static string ID_LEGACY {
            get {
                return ResourceManager.GetString("ID_LEGACY", resourceCulture);
            }
        }
        
        public static string ID_LEGACYEMERGENCYTONE {
            get {
                return ResourceManager.GetString("ID_LEGACYEMERGENCYTONE", resourceCulture);
            }
        }
        
        public static string ID_LEGACYTRANSITSYSTEM {
            get {
                return ResourceManager.GetString("ID_LEGACYTRANSITSYSTEM", resourceCulture);
            }
        }
        
        public static string ID_LESSSENSITIVE {
            get {
                return ResourceManager.GetString("ID_LESSSENSITIVE", resourceCulture);
            }
        }
        
        public static string ID_LFMPP {
            get {
                return ResourceManager.GetString("ID_LFMPP", resourceCulture);
            }
        }
        
        public static string ID_LFMPPSTANDARD {
            get {
                return ResourceManager.GetString("ID_LFMPPSTANDARD", resourceCulture);
            }
        }
        
        public static string ID_LIGHT {
            get {
                return ResourceManager.GetString("ID_LIGHT", resourceCulture);
            }
        }
        
        public static string ID_LIGHTBAR {
            get {
                return ResourceManager.GetString("ID_LIGHTBAR", resourceCulture);
            }
        }
        
        public static string ID_LIGHTDURATIONSEC {
            get {
                return ResourceManager.GetString("ID_LIGHTDURATIONSEC", resourceCulture);
            }
        }
        
        public static string ID_LIGHTFLIP {
            get {
                return ResourceManager.GetString("ID_LIGHTFLIP", resourceCulture);
            }
        }
        
        public static string ID_LIGHTS {
            get {
                return ResourceManager.GetString("ID_LIGHTS", resourceCulture);
            }
        }
        
        public static string ID_LIMITEDBROADCAST {
            get {
                return ResourceManager.GetString("ID_LIMITEDBROADCAST", resourceCulture);
            }
        }
        
        public static string ID_LIMITEDISSIDVRSOPERATIONCAPABLE {
            get {
                return ResourceManager.GetString("ID_LIMITEDISSIDVRSOPERATIONCAPABLE", resourceCulture);
            }
        }
        
        public static string ID_LIMITEDKEYPAD {
            get {
                return ResourceManager.GetString("ID_LIMITEDKEYPAD", resourceCulture);
            }
        }
        
        public static string ID_LIMITEDPATIENCESEC {
            get {
                return ResourceManager.GetString("ID_LIMITEDPATIENCESEC", resourceCulture);
            }
        }
        
        public static string ID_LIST {
            get {
                return ResourceManager.GetString("ID_LIST", resourceCulture);
            }
        }
        
        public static string ID_LIST_1 {
            get {
                return ResourceManager.GetString("ID_LIST_1", resourceCulture);
            }
        }
        
        public static string ID_List1_Default {
            get {
                return ResourceManager.GetString("ID_List1_Default", resourceCulture);
            }
        }
        
        public static string ID_LISTONLY {
            get {
                return ResourceManager.GetString("ID_LISTONLY", resourceCulture);
            }
        }
        
        public static string ID_LIVE {
            get {
                return ResourceManager.GetString("ID_LIVE", resourceCulture);
            }
        }
        
        public static string ID_LMR {
            get {
                return ResourceManager.GetString("ID_LMR", resourceCulture);
            }
        }
        
        public static string ID_LMR_LOCATION_REPORTING {
            get {
                return ResourceManager.GetString("ID_LMR_LOCATION_REPORTING", resourceCulture);
            }
        }
        
        public static string ID_LMR_ONLY {
            get {
                return ResourceManager.GetString("ID_LMR_ONLY", resourceCulture);
            }
        }
        
        public static string ID_LMR_PREFERRED {
            get {
                return ResourceManager.GetString("ID_LMR_PREFERRED", resourceCulture);
            }
        }
        
        public static string ID_LMR_VIRTUAL_PARTNER_MODE {
            get {
                return ResourceManager.GetString("ID_LMR_VIRTUAL_PARTNER_MODE", resourceCulture);
            }
        }
        
        public static string ID_LMRPRIORITY {
            get {
                return ResourceManager.GetString("ID_LMRPRIORITY", resourceCulture);
            }
        }
        
        public static string ID_LOC {
            get {
                return ResourceManager.GetString("ID_LOC", resourceCulture);
            }
        }
        
        public static string ID_LOCAL {
            get {
                return ResourceManager.GetString("ID_LOCAL", resourceCulture);
            }
        }
        
        public static string ID_LOCALMODE {
            get {
                return ResourceManager.GetString("ID_LOCALMODE", resourceCulture);
            }
        }
        
        public static string ID_LOCALMODEMSUSYSTEMPTTINLOCALMODE {
            get {
                return ResourceManager.GetString("ID_LOCALMODEMSUSYSTEMPTTINLOCALMODE", resourceCulture);
            }
        }
        
        public static string ID_LOCALMODEOUTBOUNDSYSTEMREPEATINLOCALMODE {
            get {
                return ResourceManager.GetString("ID_LOCALMODEOUTBOUNDSYSTEMREPEATINLOCALMODE", resourceCulture);
            }
        }
        
        public static string ID_LOCALTXFALLBACK {
            get {
                return ResourceManager.GetString("ID_LOCALTXFALLBACK", resourceCulture);
            }
        }
        
        public static string ID_LOCATION {
            get {
                return ResourceManager.GetString("ID_LOCATION", resourceCulture);
            }
        }
        
        public static string ID_LOCATION_REPORTING {
            get {
                return ResourceManager.GetString("ID_LOCATION_REPORTING", resourceCulture);
            }
        }
        
        public static string ID_LOCATIONDISPLAYFORMAT {
            get {
                return ResourceManager.GetString("ID_LOCATIONDISPLAYFORMAT", resourceCulture);
            }
        }
        
        public static string ID_LOCATIONENABLE {
            get {
                return ResourceManager.GetString("ID_LOCATIONENABLE", resourceCulture);
            }
        }
        
        public static string ID_LOCATIONONPTT {
            get {
                return ResourceManager.GetString("ID_LOCATIONONPTT", resourceCulture);
            }
        }
        
        public static string ID_LOCATIONSERVERIPADDRESS {
            get {
                return ResourceManager.GetString("ID_LOCATIONSERVERIPADDRESS", resourceCulture);
            }
        }
        
        public static string ID_LOCK_DOWN {
            get {
                return ResourceManager.GetString("ID_LOCK_DOWN", resourceCulture);
            }
        }
        
        public static string ID_LOCK_UP {
            get {
                return ResourceManager.GetString("ID_LOCK_UP", resourceCulture);
            }
        }
        
        public static string ID_LOCKACCONLY {
            get {
                return ResourceManager.GetString("ID_LOCKACCONLY", resourceCulture);
            }
        }
        
        public static string ID_LOCKRADIOONLY {
            get {
                return ResourceManager.GetString("ID_LOCKRADIOONLY", resourceCulture);
            }
        }
        
        public static string ID_LOCKSMARTKEYFOB {
            get {
                return ResourceManager.GetString("ID_LOCKSMARTKEYFOB", resourceCulture);
            }
        }
        
        public static string ID_LOGDISPATCHCALLSENABLE {
            get {
                return ResourceManager.GetString("ID_LOGDISPATCHCALLSENABLE", resourceCulture);
            }
        }
        
        public static string ID_LOGF {
            get {
                return ResourceManager.GetString("ID_LOGF", resourceCulture);
            }
        }
        
        public static string ID_LOGICALSWITCH2 {
            get {
                return ResourceManager.GetString("ID_LOGICALSWITCH2", resourceCulture);
            }
        }
        
        public static string ID_LONGITUDE {
            get {
                return ResourceManager.GetString("ID_LONGITUDE", resourceCulture);
            }
        }
        
        public static string ID_LONGKEYPRESS {
            get {
                return ResourceManager.GetString("ID_LONGKEYPRESS", resourceCulture);
            }
        }
        
        public static string ID_LONGKEYPRESSDURATIONFOREMERGENCYMS {
            get {
                return ResourceManager.GetString("ID_LONGKEYPRESSDURATIONFOREMERGENCYMS", resourceCulture);
            }
        }
        
        public static string ID_LONGKEYPRESSDURATIONFORMFKMS {
            get {
                return ResourceManager.GetString("ID_LONGKEYPRESSDURATIONFORMFKMS", resourceCulture);
            }
        }
        
        public static string ID_LONGKEYPRESSDURATIONMS {
            get {
                return ResourceManager.GetString("ID_LONGKEYPRESSDURATIONMS", resourceCulture);
            }
        }
        
        public static string ID_LONGPRESS {
            get {
                return ResourceManager.GetString("ID_LONGPRESS", resourceCulture);
            }
        }
        
        public static string ID_LONGPRESSTIME {
            get {
                return ResourceManager.GetString("ID_LONGPRESSTIME", resourceCulture);
            }
        }
        
        public static string ID_LONGTIMERMIN {
            get {
                return ResourceManager.GetString("ID_LONGTIMERMIN", resourceCulture);
            }
        }
        
        public static string ID_LOOKBACKTIMEMS {
            get {
                return ResourceManager.GetString("ID_LOOKBACKTIMEMS", resourceCulture);
            }
        }
        
        public static string ID_LoudOutput {
            get {
                return ResourceManager.GetString("ID_LoudOutput", resourceCulture);
            }
        }
        
        public static string ID_LOW {
            get {
                return ResourceManager.GetString("ID_LOW", resourceCulture);
            }
        }

        public static string ID_Low_Frequency_Band {
            get {
                return ResourceManager.GetString("ID_Low_Frequency_Band", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERY {
            get {
                return ResourceManager.GetString("ID_LOWBATTERY", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERYALERT {
            get {
                return ResourceManager.GetString("ID_LOWBATTERYALERT", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERYLED {
            get {
                return ResourceManager.GetString("ID_LOWBATTERYLED", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERYSTANDBYCHIRPSEC {
            get {
                return ResourceManager.GetString("ID_LOWBATTERYSTANDBYCHIRPSEC", resourceCulture);
            }
        }
        
        public static string ID_LOWBATTERYTXCHIRP {
            get {
                return ResourceManager.GetString("ID_LOWBATTERYTXCHIRP", resourceCulture);
            }
        }
        
        public static string ID_LowCut {
            get {
                return ResourceManager.GetString("ID_LowCut", resourceCulture);
            }
        }
        
        public static string ID_LOWPOWERCLOSED {
            get {
                return ResourceManager.GetString("ID_LOWPOWERCLOSED", resourceCulture);
            }
        }
        
        public static string ID_LOWPOWEROPEN {
            get {
                return ResourceManager.GetString("ID_LOWPOWEROPEN", resourceCulture);
            }
        }
        
        public static string ID_LTE {
            get {
                return ResourceManager.GetString("ID_LTE", resourceCulture);
            }
        }
        
        public static string ID_LTE_HW_Enable {
            get {
                return ResourceManager.GetString("ID_LTE_HW_Enable", resourceCulture);
            }
        }
        
        public static string ID_LTE_OPERATION {
            get {
                return ResourceManager.GetString("ID_LTE_OPERATION", resourceCulture);
            }
        }
        
        public static string ID_LTECHECKBACKTIMESEC {
            get {
                return ResourceManager.GetString("ID_LTECHECKBACKTIMESEC", resourceCulture);
            }
        }
        
        public static string ID_LTEENABLE {
            get {
                return ResourceManager.GetString("ID_LTEENABLE", resourceCulture);
            }
        }
        
        public static string ID_LTEINTERFERENCEFREQPRESENT {
            get {
                return ResourceManager.GetString("ID_LTEINTERFERENCEFREQPRESENT", resourceCulture);
            }
        }
        
        public static string ID_LTEINTERFERINGFREQPRESENT {
            get {
                return ResourceManager.GetString("ID_LTEINTERFERINGFREQPRESENT", resourceCulture);
            }
        }
        
        public static string ID_LTEINTERFERINGFREQPRESENTINMEMBERLIST {
            get {
                return ResourceManager.GetString("ID_LTEINTERFERINGFREQPRESENTINMEMBERLIST", resourceCulture);
            }
        }
        
        public static string ID_LTEMODECHANGEMAXDETACHTIMESEC {
            get {
                return ResourceManager.GetString("ID_LTEMODECHANGEMAXDETACHTIMESEC", resourceCulture);
            }
        }
        
        public static string ID_LTEOFFMAXDETACHTIMESEC {
            get {
                return ResourceManager.GetString("ID_LTEOFFMAXDETACHTIMESEC", resourceCulture);
            }
        }
        
        public static string ID_LTEOPENMAXGUARDTIME {
            get {
                return ResourceManager.GetString("ID_LTEOPENMAXGUARDTIME", resourceCulture);
            }
        }
        
        public static string ID_LTEOUTOFRANGETHRESHOLDTIMESEC {
            get {
                return ResourceManager.GetString("ID_LTEOUTOFRANGETHRESHOLDTIMESEC", resourceCulture);
            }
        }
        
        public static string ID_LTEUSED {
            get {
                return ResourceManager.GetString("ID_LTEUSED", resourceCulture);
            }
        }
        
        public static string ID_LZ {
            get {
                return ResourceManager.GetString("ID_LZ", resourceCulture);
            }
        }
        
        public static string ID_M1 {
            get {
                return ResourceManager.GetString("ID_M1", resourceCulture);
            }
        }
        
        public static string ID_M2 {
            get {
                return ResourceManager.GetString("ID_M2", resourceCulture);
            }
        }
        
        public static string ID_M3 {
            get {
                return ResourceManager.GetString("ID_M3", resourceCulture);
            }
        }
        
        public static string ID_M4 {
            get {
                return ResourceManager.GetString("ID_M4", resourceCulture);
            }
        }
        
        public static string ID_M5 {
            get {
                return ResourceManager.GetString("ID_M5", resourceCulture);
            }
        }
        
        public static string ID_M6 {
            get {
                return ResourceManager.GetString("ID_M6", resourceCulture);
            }
        }
        
        public static string ID_M7 {
            get {
                return ResourceManager.GetString("ID_M7", resourceCulture);
            }
        }
        
        public static string ID_MA {
            get {
                return ResourceManager.GetString("ID_MA", resourceCulture);
            }
        }
        
        public static string ID_MACADDRESS {
            get {
                return ResourceManager.GetString("ID_MACADDRESS", resourceCulture);
            }
        }
        
        public static string ID_MANDATORYPASSWORD {
            get {
                return ResourceManager.GetString("ID_MANDATORYPASSWORD", resourceCulture);
            }
        }
        
        public static string ID_MANDOWN {
            get {
                return ResourceManager.GetString("ID_MANDOWN", resourceCulture);
            }
        }
        
        public static string ID_MANDOWN_1 {
            get {
                return ResourceManager.GetString("ID_MANDOWN_1", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNCLEAR {
            get {
                return ResourceManager.GetString("ID_MANDOWNCLEAR", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNCONFIGURABILITYLEVEL {
            get {
                return ResourceManager.GetString("ID_MANDOWNCONFIGURABILITYLEVEL", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNEMERGENCYPROFILECONFIGURABILITY {
            get {
                return ResourceManager.GetString("ID_MANDOWNEMERGENCYPROFILECONFIGURABILITY", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNEMERGENCYTONETRIGGER {
            get {
                return ResourceManager.GetString("ID_MANDOWNEMERGENCYTONETRIGGER", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNENABLE {
            get {
                return ResourceManager.GetString("ID_MANDOWNENABLE", resourceCulture);
            }
        }
        
        public static string ID_MANDOWNTRIGGER {
            get {
                return ResourceManager.GetString("ID_MANDOWNTRIGGER", resourceCulture);
            }
        }
        
        public static string ID_MANTARAY {
            get {
                return ResourceManager.GetString("ID_MANTARAY", resourceCulture);
            }
        }
        
        public static string ID_MANUAL {
            get {
                return ResourceManager.GetString("ID_MANUAL", resourceCulture);
            }
        }
        
        public static string ID_MANUALACCESSLIVEDIALING {
            get {
                return ResourceManager.GetString("ID_MANUALACCESSLIVEDIALING", resourceCulture);
            }
        }
        
        public static string ID_MANUALTONE {
            get {
                return ResourceManager.GetString("ID_MANUALTONE", resourceCulture);
            }
        }
        
        public static string ID_MANUFACTURERID {
            get {
                return ResourceManager.GetString("ID_MANUFACTURERID", resourceCulture);
            }
        }
        
        public static string ID_MARITIMERADIOSOFTWARE {
            get {
                return ResourceManager.GetString("ID_MARITIMERADIOSOFTWARE", resourceCulture);
            }
        }
        
        public static string ID_MasterKeyParams {
            get {
                return ResourceManager.GetString("ID_MasterKeyParams", resourceCulture);
            }
        }
        
        public static string ID_MAXCHANNELSEXCEEDEDDYNAMICZONEREQUIRES16FREECHANNELSINTHECODEPLUG {
            get {
                return ResourceManager.GetString("ID_MAXCHANNELSEXCEEDEDDYNAMICZONEREQUIRES16FREECHANNELSINTHECODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_MAXCONTACTINSTANCES {
            get {
                return ResourceManager.GetString("ID_MAXCONTACTINSTANCES", resourceCulture);
            }
        }
        
        public static string ID_MAXCONTACTSCOMBINEDDATA {
            get {
                return ResourceManager.GetString("ID_MAXCONTACTSCOMBINEDDATA", resourceCulture);
            }
        }
        
        public static string ID_MAXHEADERSIZEALLOWEDFORCOMPRESSIONBYTES {
            get {
                return ResourceManager.GetString("ID_MAXHEADERSIZEALLOWEDFORCOMPRESSIONBYTES", resourceCulture);
            }
        }
        
        public static string ID_MAXHOTLISTEDCONTACTS {
            get {
                return ResourceManager.GetString("ID_MAXHOTLISTEDCONTACTS", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMALERTTONEVOLUME {
            get {
                return ResourceManager.GetString("ID_MAXIMUMALERTTONEVOLUME", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMAUDIOVOLUME {
            get {
                return ResourceManager.GetString("ID_MAXIMUMAUDIOVOLUME", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMBUFFERTHRESHOLD {
            get {
                return ResourceManager.GetString("ID_MAXIMUMBUFFERTHRESHOLD", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMCHANNELS {
            get {
                return ResourceManager.GetString("ID_MAXIMUMCHANNELS", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMPASSWORDLENGTH {
            get {
                return ResourceManager.GetString("ID_MAXIMUMPASSWORDLENGTH", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMSLOTSIZEMS {
            get {
                return ResourceManager.GetString("ID_MAXIMUMSLOTSIZEMS", resourceCulture);
            }
        }
        
        public static string ID_MAXIMUMTXDEVIATION {
            get {
                return ResourceManager.GetString("ID_MAXIMUMTXDEVIATION", resourceCulture);
            }
        }
        
        public static string ID_MAXOFCOMPRESSEDHEADERSBETWEENFULLHEADERS {
            get {
                return ResourceManager.GetString("ID_MAXOFCOMPRESSEDHEADERSBETWEENFULLHEADERS", resourceCulture);
            }
        }
        
        public static string ID_MAXOFNONTCPIPHEADERCOMPRESSIONCONTEXTS {
            get {
                return ResourceManager.GetString("ID_MAXOFNONTCPIPHEADERCOMPRESSIONCONTEXTS", resourceCulture);
            }
        }
        
        public static string ID_MAXOFTCPIPHEADERCOMPRESSIONCONTEXTS {
            get {
                return ResourceManager.GetString("ID_MAXOFTCPIPHEADERCOMPRESSIONCONTEXTS", resourceCulture);
            }
        }
        
        public static string ID_MAXPACKETSIZEBYTES {
            get {
                return ResourceManager.GetString("ID_MAXPACKETSIZEBYTES", resourceCulture);
            }
        }
        
        public static string ID_MAXSETUPTIMEFORCONTROLLEDCHANNELACCESSMSEC {
            get {
                return ResourceManager.GetString("ID_MAXSETUPTIMEFORCONTROLLEDCHANNELACCESSMSEC", resourceCulture);
            }
        }
        
        public static string ID_MAXSTOREDLOCATIONREQUESTS {
            get {
                return ResourceManager.GetString("ID_MAXSTOREDLOCATIONREQUESTS", resourceCulture);
            }
        }
        
        public static string ID_MAXSVECTOR {
            get {
                return ResourceManager.GetString("ID_MAXSVECTOR", resourceCulture);
            }
        }
        
        public static string ID_MAXTIMEBETWEENFULLHEADERSSEC {
            get {
                return ResourceManager.GetString("ID_MAXTIMEBETWEENFULLHEADERSSEC", resourceCulture);
            }
        }
        
        public static string ID_MAXTXATTEMPTS {
            get {
                return ResourceManager.GetString("ID_MAXTXATTEMPTS", resourceCulture);
            }
        }
        
        public static string ID_MB {
            get {
                return ResourceManager.GetString("ID_MB", resourceCulture);
            }
        }
        
        public static string ID_MCHFAMILYDIFFERENTIATOR {
            get {
                return ResourceManager.GetString("ID_MCHFAMILYDIFFERENTIATOR", resourceCulture);
            }
        }
        
        public static string ID_MCS {
            get {
                return ResourceManager.GetString("ID_MCS", resourceCulture);
            }
        }
        
        public static string ID_MDC {
            get {
                return ResourceManager.GetString("ID_MDC", resourceCulture);
            }
        }
        
        public static string ID_MDCACKPRETIMEMS {
            get {
                return ResourceManager.GetString("ID_MDCACKPRETIMEMS", resourceCulture);
            }
        }
        
        public static string ID_MDCAUTOSELECTCALLTRANSMIT {
            get {
                return ResourceManager.GetString("ID_MDCAUTOSELECTCALLTRANSMIT", resourceCulture);
            }
        }

        public static string ID_MDCCONVENTIONALHOTLIST {
            get {
                return ResourceManager.GetString("ID_MDCCONVENTIONALHOTLIST", resourceCulture);
            }
        }
        
        public static string ID_MDCOTAR {
            get {
                return ResourceManager.GetString("ID_MDCOTAR", resourceCulture);
            }
        }
        
        public static string ID_MDCOTARENABLE {
            get {
                return ResourceManager.GetString("ID_MDCOTARENABLE", resourceCulture);
            }
        }
        
        public static string ID_MDCOTARSYSTEM {
            get {
                return ResourceManager.GetString("ID_MDCOTARSYSTEM", resourceCulture);
            }
        }
        
        public static string ID_MDCPRIMARYIDHEX {
            get {
                return ResourceManager.GetString("ID_MDCPRIMARYIDHEX", resourceCulture);
            }
        }
        
        public static string ID_MDCREPEATERID {
            get {
                return ResourceManager.GetString("ID_MDCREPEATERID", resourceCulture);
            }
        }
        
        public static string ID_MDCREPEATERIDITEM {
            get {
                return ResourceManager.GetString("ID_MDCREPEATERIDITEM", resourceCulture);
            }
        }
        
        public static string ID_MDCREPEATERIDLIST {
            get {
                return ResourceManager.GetString("ID_MDCREPEATERIDLIST", resourceCulture);
            }
        }
        
        public static string ID_MDCREPEATERIDTABLE {
            get {
                return ResourceManager.GetString("ID_MDCREPEATERIDTABLE", resourceCulture);
            }
        }
        
        public static string ID_MDCRTTBUTTONACCESS {
            get {
                return ResourceManager.GetString("ID_MDCRTTBUTTONACCESS", resourceCulture);
            }
        }
        
        public static string ID_MDCRUNMDCDEMODULATOR {
            get {
                return ResourceManager.GetString("ID_MDCRUNMDCDEMODULATOR", resourceCulture);
            }
        }
        
        public static string ID_MDCSYSTEMPRETIMEMS {
            get {
                return ResourceManager.GetString("ID_MDCSYSTEMPRETIMEMS", resourceCulture);
            }
        }
        
        public static string ID_MDCUNLIMITEDCALLING {
            get {
                return ResourceManager.GetString("ID_MDCUNLIMITEDCALLING", resourceCulture);
            }
        }
        
        public static string ID_MEDIAUNLOCK {
            get {
                return ResourceManager.GetString("ID_MEDIAUNLOCK", resourceCulture);
            }
        }
        
        public static string ID_MEDIUMSENSITIVITY {
            get {
                return ResourceManager.GetString("ID_MEDIUMSENSITIVITY", resourceCulture);
            }
        }
        
        public static string ID_MEMBER {
            get {
                return ResourceManager.GetString("ID_MEMBER", resourceCulture);
            }
        }
        
        public static string ID_MENUALLKEYS {
            get {
                return ResourceManager.GetString("ID_MENUALLKEYS", resourceCulture);
            }
        }
        
        public static string ID_MENUITEMS {
            get {
                return ResourceManager.GetString("ID_MENUITEMS", resourceCulture);
            }
        }
        
        public static string ID_MENUKEYS {
            get {
                return ResourceManager.GetString("ID_MENUKEYS", resourceCulture);
            }
        }
        
        public static string ID_MENUNUMKEYS {
            get {
                return ResourceManager.GetString("ID_MENUNUMKEYS", resourceCulture);
            }
        }
        
        public static string ID_MESSAGE {
            get {
                return ResourceManager.GetString("ID_MESSAGE", resourceCulture);
            }
        }
        
        public static string ID_MESSAGE_1 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string ID_MESSAGE1 {
            get {
                return ResourceManager.GetString("ID_MESSAGE1", resourceCulture);
            }
        }
        
        public static string ID_MESSAGEALIAS {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIAS", resourceCulture);
            }
        }
        
        public static string ID_MESSAGEALIASENABLE {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASENABLE", resourceCulture);
            }
        }
        
        public static string ID_MESSAGEALIASITEM {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASITEM", resourceCulture);
            }
        }
        
        public static string ID_MESSAGEALIASLIST {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASLIST", resourceCulture);
            }
        }
        
        public static string ID_MESSAGEALIASNUMBER {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASNUMBER", resourceCulture);
            }
        }
        
        public static string ID_MESSAGEALIASTABLE {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASTABLE", resourceCulture);
            }
        }
        
        public static string ID_MESSAGEALIASTEXT {
            get {
                return ResourceManager.GetString("ID_MESSAGEALIASTEXT", resourceCulture);
            }
        }
        
        public static string ID_MESSAGEENABLE {
            get {
                return ResourceManager.GetString("ID_MESSAGEENABLE", resourceCulture);
            }
        }
        
        public static string ID_MESSAGING {
            get {
                return ResourceManager.GetString("ID_MESSAGING", resourceCulture);
            }
        }
        
        public static string ID_MFBBCO {
            get {
                return ResourceManager.GetString("ID_MFBBCO", resourceCulture);
            }
        }
        
        public static string ID_MFKCONTROL {
            get {
                return ResourceManager.GetString("ID_MFKCONTROL", resourceCulture);
            }
        }
        
        public static string ID_MFKEMERGENCYACCESS {
            get {
                return ResourceManager.GetString("ID_MFKEMERGENCYACCESS", resourceCulture);
            }
        }
        
        public static string ID_MFKINACTIVITYTIMEOUTSEC {
            get {
                return ResourceManager.GetString("ID_MFKINACTIVITYTIMEOUTSEC", resourceCulture);
            }
        }
        
        public static string ID_MFKPRESSBEHAVIOR {
            get {
                return ResourceManager.GetString("ID_MFKPRESSBEHAVIOR", resourceCulture);
            }
        }
        
        public static string ID_MFKROTARYCONTROL {
            get {
                return ResourceManager.GetString("ID_MFKROTARYCONTROL", resourceCulture);
            }
        }
        
        public static string ID_MG90LTEFRIENDLYNAME {
            get {
                return ResourceManager.GetString("ID_MG90LTEFRIENDLYNAME", resourceCulture);
            }
        }
        
        public static string ID_MG90MODEMVPNFRIENDLYNAME {
            get {
                return ResourceManager.GetString("ID_MG90MODEMVPNFRIENDLYNAME", resourceCulture);
            }
        }
        
        public static string ID_MG90SATELLITEENABLED {
            get {
                return ResourceManager.GetString("ID_MG90SATELLITEENABLED", resourceCulture);
            }
        }
        
        public static string ID_MG90SATELLITEFRIENDLYNAME {
            get {
                return ResourceManager.GetString("ID_MG90SATELLITEFRIENDLYNAME", resourceCulture);
            }
        }
        
        public static string ID_MGRS {
            get {
                return ResourceManager.GetString("ID_MGRS", resourceCulture);
            }
        }
        
        public static string ID_MIC_Tx_Settins {
            get {
                return ResourceManager.GetString("ID_MIC_Tx_Settins", resourceCulture);
            }
        }
        
        public static string ID_MIC1 {
            get {
                return ResourceManager.GetString("ID_MIC1", resourceCulture);
            }
        }
        
        public static string ID_MIC1ANDMIC2 {
            get {
                return ResourceManager.GetString("ID_MIC1ANDMIC2", resourceCulture);
            }
        }
        
        public static string ID_MIC2 {
            get {
                return ResourceManager.GetString("ID_MIC2", resourceCulture);
            }
        }
        
        public static string ID_MIC3 {
            get {
                return ResourceManager.GetString("ID_MIC3", resourceCulture);
            }
        }
        
        public static string ID_MICHWAGC {
            get {
                return ResourceManager.GetString("ID_MICHWAGC", resourceCulture);
            }
        }
        
        public static string ID_Mid_Frequency_Band {
            get {
                return ResourceManager.GetString("ID_Mid_Frequency_Band", resourceCulture);
            }
        }
        
        public static string ID_MILES {
            get {
                return ResourceManager.GetString("ID_MILES", resourceCulture);
            }
        }

        public static string ID_MINGAIN {
            get {
                return ResourceManager.GetString("ID_MINGAIN", resourceCulture);
            }
        }

        public static string ID_MINIMUMALERTTONEVOLUME {
            get {
                return ResourceManager.GetString("ID_MINIMUMALERTTONEVOLUME", resourceCulture);
            }
        }
    }
}
