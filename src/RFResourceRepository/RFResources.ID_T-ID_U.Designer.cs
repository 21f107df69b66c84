namespace RFResourceRepository {
    public partial class RFResources {
        
        public static string ID_TRUNKINGP2BUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGP2BUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGP3BUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGP3BUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGP4BUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGP4BUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGP5BUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGP5BUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGP6BUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGP6BUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPERSONALITY {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPERSONALITY", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPERSONALITYAGTGFSLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPERSONALITYAGTGFSLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPERSONALITYNAME {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPERSONALITYNAME", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPERSONALITYPREFERREDSITESTATUSLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPERSONALITYPREFERREDSITESTATUSLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPERSONALITYTABLEVIEW {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPERSONALITYTABLEVIEW", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPERSONALITYTALKGROUPALIASLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPERSONALITYTALKGROUPALIASLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPORTABLEBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPORTABLEBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPRODUCTINDEPENDENTBUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPRODUCTINDEPENDENTBUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPRODUCTINDEPENDENTBUTTONKEY {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPRODUCTINDEPENDENTBUTTONKEY", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPRODUCTINDEPENDENTBUTTONLIST {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPRODUCTINDEPENDENTBUTTONLIST", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPRODUCTINDEPENDENTBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPRODUCTINDEPENDENTBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGPRODUCTO9CONTROLHEADPROGRAMMABLEBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_TRUNKINGPRODUCTO9CONTROLHEADPROGRAMMABLEBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGRADIOINHIBITED {
            get {
                return ResourceManager.GetString("ID_TRUNKINGRADIOINHIBITED", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGRSMBUTTONLISTTYPE {
            get {
                return ResourceManager.GetString("ID_TRUNKINGRSMBUTTONLISTTYPE", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSELECTEDMENUITEMS {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSELECTEDMENUITEMS", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSHEPHERD {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSHEPHERD", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSHEPHERDLIST {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSHEPHERDLIST", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSIDEBOTTOMBUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSIDEBOTTOMBUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSIDEMIDDLEBUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSIDEMIDDLEBUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSIDETOPBUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSIDETOPBUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSPEAKERGRILLEBUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSPEAKERGRILLEBUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSTSMSGINDEX {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSTSMSGINDEX", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSWITCHES {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSWITCHES", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSWITCHTABLE {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSWITCHTABLE", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEM {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEM", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMAPCOCHANNELIDENTIFIERLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMAPCOCHANNELIDENTIFIERLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TrunkingSystemBroadband {
            get {
                return ResourceManager.GetString("ID_TrunkingSystemBroadband", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMCONTROLCHANNELLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMCONTROLCHANNELLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMIIOBTCHANNELASSIGNMENTLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMIIOBTCHANNELASSIGNMENTLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMMESSAGEALIASLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMMESSAGEALIASLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMMESSAGEALIASTEXTLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMMESSAGEALIASTEXTLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMNAME {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMNAME", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMONETOUCHLISTITEMNAMEID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMONETOUCHLISTITEMNAMEID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMRECORD {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMRECORD", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMSITEALIASLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMSITEALIASLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMSITEALIASTEXTLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMSITEALIASTEXTLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMSTATUSALIASLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMSTATUSALIASLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMSTATUSALIASTEXTLISTITEMID {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMSTATUSALIASTEXTLISTITEMID", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMTABLEVIEW {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMTABLEVIEW", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGSYSTEMTYPE {
            get {
                return ResourceManager.GetString("ID_TRUNKINGSYSTEMTYPE", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGTALKGROUP {
            get {
                return ResourceManager.GetString("ID_TRUNKINGTALKGROUP", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGTOPBUTTON {
            get {
                return ResourceManager.GetString("ID_TRUNKINGTOPBUTTON", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGWIDE {
            get {
                return ResourceManager.GetString("ID_TRUNKINGWIDE", resourceCulture);
            }
        }
        
        public static string ID_TRUNKINGZONE {
            get {
                return ResourceManager.GetString("ID_TRUNKINGZONE", resourceCulture);
            }
        }
        
        public static string ID_TTS {
            get {
                return ResourceManager.GetString("ID_TTS", resourceCulture);
            }
        }
        
        public static string ID_TTSANNOUNCEMENT {
            get {
                return ResourceManager.GetString("ID_TTSANNOUNCEMENT", resourceCulture);
            }
        }
        
        public static string ID_TUNINGVERSION {
            get {
                return ResourceManager.GetString("ID_TUNINGVERSION", resourceCulture);
            }
        }
        
        public static string ID_TUNNEL_NETWORK {
            get {
                return ResourceManager.GetString("ID_TUNNEL_NETWORK", resourceCulture);
            }
        }
        
        public static string ID_TWO2 {
            get {
                return ResourceManager.GetString("ID_TWO2", resourceCulture);
            }
        }
        
        public static string ID_TWOALARMOPTION {
            get {
                return ResourceManager.GetString("ID_TWOALARMOPTION", resourceCulture);
            }
        }
        
        public static string ID_TX {
            get {
                return ResourceManager.GetString("ID_TX", resourceCulture);
            }
        }
        
        public static string ID_TXBANDSPLITNAME {
            get {
                return ResourceManager.GetString("ID_TXBANDSPLITNAME", resourceCulture);
            }
        }
        
        public static string ID_TXBASETIMESEC {
            get {
                return ResourceManager.GetString("ID_TXBASETIMESEC", resourceCulture);
            }
        }
        
        public static string ID_TXCHIRP {
            get {
                return ResourceManager.GetString("ID_TXCHIRP", resourceCulture);
            }
        }
        
        public static string ID_TXDEVIATIONCHANNELSPACING {
            get {
                return ResourceManager.GetString("ID_TXDEVIATIONCHANNELSPACING", resourceCulture);
            }
        }
        
        public static string ID_TXDIGITALANALOGBALANCE {
            get {
                return ResourceManager.GetString("ID_TXDIGITALANALOGBALANCE", resourceCulture);
            }
        }
        
        public static string ID_TXDPLCODE {
            get {
                return ResourceManager.GetString("ID_TXDPLCODE", resourceCulture);
            }
        }
        
        public static string ID_TXDPLINVERT {
            get {
                return ResourceManager.GetString("ID_TXDPLINVERT", resourceCulture);
            }
        }
        
        public static string ID_TXENABLE {
            get {
                return ResourceManager.GetString("ID_TXENABLE", resourceCulture);
            }
        }
        
        public static string ID_TXENDFREQUENCYMHZ {
            get {
                return ResourceManager.GetString("ID_TXENDFREQUENCYMHZ", resourceCulture);
            }
        }
        
        public static string ID_TXENDFREQUENCYSPLIT {
            get {
                return ResourceManager.GetString("ID_TXENDFREQUENCYSPLIT", resourceCulture);
            }
        }
        
        public static string ID_TXFREQMHZ {
            get {
                return ResourceManager.GetString("ID_TXFREQMHZ", resourceCulture);
            }
        }
        
        public static string ID_TXFREQUENCYMHZ {
            get {
                return ResourceManager.GetString("ID_TXFREQUENCYMHZ", resourceCulture);
            }
        }
        
        public static string ID_TXFREQUENCYSPLIT {
            get {
                return ResourceManager.GetString("ID_TXFREQUENCYSPLIT", resourceCulture);
            }
        }
        
        public static string ID_TXFREQUENCYSPLITFPP {
            get {
                return ResourceManager.GetString("ID_TXFREQUENCYSPLITFPP", resourceCulture);
            }
        }
        
        public static string ID_TXGAINCONTROLOUTPUT {
            get {
                return ResourceManager.GetString("ID_TXGAINCONTROLOUTPUT", resourceCulture);
            }
        }
        
        public static string ID_TXGAINCONTROLTOTAL {
            get {
                return ResourceManager.GetString("ID_TXGAINCONTROLTOTAL", resourceCulture);
            }
        }
        
        public static string ID_TXHANGTIMEMS {
            get {
                return ResourceManager.GetString("ID_TXHANGTIMEMS", resourceCulture);
            }
        }
        
        public static string ID_TXIN {
            get {
                return ResourceManager.GetString("ID_TXIN", resourceCulture);
            }
        }
        
        public static string ID_TXINHIBIT {
            get {
                return ResourceManager.GetString("ID_TXINHIBIT", resourceCulture);
            }
        }
        
        public static string ID_TXINHIBITDISABLED {
            get {
                return ResourceManager.GetString("ID_TXINHIBITDISABLED", resourceCulture);
            }
        }
        
        public static string ID_TXINHIBITSTATUS {
            get {
                return ResourceManager.GetString("ID_TXINHIBITSTATUS", resourceCulture);
            }
        }
        
        public static string ID_TXLIMITEDPATIENCESEC {
            get {
                return ResourceManager.GetString("ID_TXLIMITEDPATIENCESEC", resourceCulture);
            }
        }
        
        public static string ID_TXLONGRANDOMRANGEMS {
            get {
                return ResourceManager.GetString("ID_TXLONGRANDOMRANGEMS", resourceCulture);
            }
        }
        
        public static string ID_TXLOWPOWER {
            get {
                return ResourceManager.GetString("ID_TXLOWPOWER", resourceCulture);
            }
        }
        
        public static string ID_TXMULTIPLIER {
            get {
                return ResourceManager.GetString("ID_TXMULTIPLIER", resourceCulture);
            }
        }
        
        public static string ID_TXMULTIPLIERENABLE {
            get {
                return ResourceManager.GetString("ID_TXMULTIPLIERENABLE", resourceCulture);
            }
        }
        
        public static string ID_TXMULTIPLIERFACTOR {
            get {
                return ResourceManager.GetString("ID_TXMULTIPLIERFACTOR", resourceCulture);
            }
        }
        
        public static string ID_TXMULTIPLIERTXMULTIPLIERENABLE {
            get {
                return ResourceManager.GetString("ID_TXMULTIPLIERTXMULTIPLIERENABLE", resourceCulture);
            }
        }
        
        public static string ID_TXNETWORKID {
            get {
                return ResourceManager.GetString("ID_TXNETWORKID", resourceCulture);
            }
        }
        
        public static string ID_TXONLY {
            get {
                return ResourceManager.GetString("ID_TXONLY", resourceCulture);
            }
        }
        
        public static string ID_TXOPTIONS {
            get {
                return ResourceManager.GetString("ID_TXOPTIONS", resourceCulture);
            }
        }
        
        public static string ID_TXOPTIONSTALKPERMITTONE {
            get {
                return ResourceManager.GetString("ID_TXOPTIONSTALKPERMITTONE", resourceCulture);
            }
        }
        
        public static string ID_TXPLCODE {
            get {
                return ResourceManager.GetString("ID_TXPLCODE", resourceCulture);
            }
        }
        
        public static string ID_TXPLFREQ {
            get {
                return ResourceManager.GetString("ID_TXPLFREQ", resourceCulture);
            }
        }
        
        public static string ID_TXPOWER {
            get {
                return ResourceManager.GetString("ID_TXPOWER", resourceCulture);
            }
        }
        
        public static string ID_TXPOWERLEVEL {
            get {
                return ResourceManager.GetString("ID_TXPOWERLEVEL", resourceCulture);
            }
        }
        
        public static string ID_TXPOWERLEVELCONFIGURATIONTYPE {
            get {
                return ResourceManager.GetString("ID_TXPOWERLEVELCONFIGURATIONTYPE", resourceCulture);
            }
        }
        
        public static string ID_TXPOWERLEVELHIGHW {
            get {
                return ResourceManager.GetString("ID_TXPOWERLEVELHIGHW", resourceCulture);
            }
        }
        
        public static string ID_TXPOWERLEVELLOWW {
            get {
                return ResourceManager.GetString("ID_TXPOWERLEVELLOWW", resourceCulture);
            }
        }
        
        public static string ID_TXPOWERLEVELMAXIMUMW {
            get {
                return ResourceManager.GetString("ID_TXPOWERLEVELMAXIMUMW", resourceCulture);
            }
        }
        
        public static string ID_TXPOWERLEVELMINIMUMW {
            get {
                return ResourceManager.GetString("ID_TXPOWERLEVELMINIMUMW", resourceCulture);
            }
        }
        
        public static string ID_TXPOWERLEVELS {
            get {
                return ResourceManager.GetString("ID_TXPOWERLEVELS", resourceCulture);
            }
        }
        
        public static string ID_TXPOWERLEVELSBYFREQUENCYRANGE {
            get {
                return ResourceManager.GetString("ID_TXPOWERLEVELSBYFREQUENCYRANGE", resourceCulture);
            }
        }
        
        public static string ID_TXPOWERLEVELSNEWBANDPLAN {
            get {
                return ResourceManager.GetString("ID_TXPOWERLEVELSNEWBANDPLAN", resourceCulture);
            }
        }
        
        public static string ID_TXREFDIVMHZ {
            get {
                return ResourceManager.GetString("ID_TXREFDIVMHZ", resourceCulture);
            }
        }
        
        public static string ID_TXRESPRANDOMRANGEMS {
            get {
                return ResourceManager.GetString("ID_TXRESPRANDOMRANGEMS", resourceCulture);
            }
        }
        
        public static string ID_TXRX {
            get {
                return ResourceManager.GetString("ID_TXRX", resourceCulture);
            }
        }
        
        public static string ID_TXRXAUDIO {
            get {
                return ResourceManager.GetString("ID_TXRXAUDIO", resourceCulture);
            }
        }
        
        public static string ID_TXSHORTRANDOMRANGEMS {
            get {
                return ResourceManager.GetString("ID_TXSHORTRANDOMRANGEMS", resourceCulture);
            }
        }
        
        public static string ID_TXSPACINGKHZ {
            get {
                return ResourceManager.GetString("ID_TXSPACINGKHZ", resourceCulture);
            }
        }
        
        public static string ID_TXSQUELCHTYPE {
            get {
                return ResourceManager.GetString("ID_TXSQUELCHTYPE", resourceCulture);
            }
        }
        
        public static string ID_TXSSICLOCKRATELIST {
            get {
                return ResourceManager.GetString("ID_TXSSICLOCKRATELIST", resourceCulture);
            }
        }
        
        public static string ID_TXSSICLOCKRATEMHZ {
            get {
                return ResourceManager.GetString("ID_TXSSICLOCKRATEMHZ", resourceCulture);
            }
        }
        
        public static string ID_TXSTARTCHANNELNUMBER {
            get {
                return ResourceManager.GetString("ID_TXSTARTCHANNELNUMBER", resourceCulture);
            }
        }
        
        public static string ID_TXSTARTFREQUENCYMHZ {
            get {
                return ResourceManager.GetString("ID_TXSTARTFREQUENCYMHZ", resourceCulture);
            }
        }
        
        public static string ID_TXSTARTFREQUENCYSPLIT {
            get {
                return ResourceManager.GetString("ID_TXSTARTFREQUENCYSPLIT", resourceCulture);
            }
        }
        
        public static string ID_TXSTEERING {
            get {
                return ResourceManager.GetString("ID_TXSTEERING", resourceCulture);
            }
        }
        
        public static string ID_TXSYNTHESIZERREFERENCEDIVIDERLIST {
            get {
                return ResourceManager.GetString("ID_TXSYNTHESIZERREFERENCEDIVIDERLIST", resourceCulture);
            }
        }
        
        public static string ID_TXTONE {
            get {
                return ResourceManager.GetString("ID_TXTONE", resourceCulture);
            }
        }
        
        public static string ID_TXVOICESIGNALTYPE {
            get {
                return ResourceManager.GetString("ID_TXVOICESIGNALTYPE", resourceCulture);
            }
        }
        
        public static string ID_TXVOICETYPE {
            get {
                return ResourceManager.GetString("ID_TXVOICETYPE", resourceCulture);
            }
        }
        
        public static string ID_TYPE {
            get {
                return ResourceManager.GetString("ID_TYPE", resourceCulture);
            }
        }
        
        public static string ID_TYPEIICHANNELSETUP {
            get {
                return ResourceManager.GetString("ID_TYPEIICHANNELSETUP", resourceCulture);
            }
        }
        
        public static string ID_TYPEIIFAILSOFTBYPERSONALITY {
            get {
                return ResourceManager.GetString("ID_TYPEIIFAILSOFTBYPERSONALITY", resourceCulture);
            }
        }
        
        public static string ID_TYPEIIFAILSOFTBYPERSONALITYRXFREQUENCYMHZ {
            get {
                return ResourceManager.GetString("ID_TYPEIIFAILSOFTBYPERSONALITYRXFREQUENCYMHZ", resourceCulture);
            }
        }
        
        public static string ID_TYPEIIFAILSOFTBYPERSONALITYSECONDARYFAILSOFT {
            get {
                return ResourceManager.GetString("ID_TYPEIIFAILSOFTBYPERSONALITYSECONDARYFAILSOFT", resourceCulture);
            }
        }
        
        public static string ID_TYPEIIFAILSOFTBYPERSONALITYSECONDARYRXFREQUENCYMHZ {
            get {
                return ResourceManager.GetString("ID_TYPEIIFAILSOFTBYPERSONALITYSECONDARYRXFREQUENCYMHZ", resourceCulture);
            }
        }
        
        public static string ID_TYPEIIFAILSOFTBYPERSONALITYSECONDARYTXFREQUENCYMHZ {
            get {
                return ResourceManager.GetString("ID_TYPEIIFAILSOFTBYPERSONALITYSECONDARYTXFREQUENCYMHZ", resourceCulture);
            }
        }
        
        public static string ID_TYPEIIFAILSOFTBYPERSONALITYTXFREQUENCYMHZ {
            get {
                return ResourceManager.GetString("ID_TYPEIIFAILSOFTBYPERSONALITYTXFREQUENCYMHZ", resourceCulture);
            }
        }
        
        public static string ID_TYPEIIFREQUENCYBAND {
            get {
                return ResourceManager.GetString("ID_TYPEIIFREQUENCYBAND", resourceCulture);
            }
        }
        
        public static string ID_TYPEIITRUNKINGHOTLIST {
            get {
                return ResourceManager.GetString("ID_TYPEIITRUNKINGHOTLIST", resourceCulture);
            }
        }
        
        public static string ID_TypeIITrunkingPersonalityName_Default {
            get {
                return ResourceManager.GetString("ID_TypeIITrunkingPersonalityName_Default", resourceCulture);
            }
        }
        
        public static string ID_TypeIITrunkingSystem_Default {
            get {
                return ResourceManager.GetString("ID_TypeIITrunkingSystem_Default", resourceCulture);
            }
        }
        
        public static string ID_UCLEDITABLE {
            get {
                return ResourceManager.GetString("ID_UCLEDITABLE", resourceCulture);
            }
        }
        
        public static string ID_UCS2 {
            get {
                return ResourceManager.GetString("ID_UCS2", resourceCulture);
            }
        }
        
        public static string ID_UHF {
            get {
                return ResourceManager.GetString("ID_UHF", resourceCulture);
            }
        }
        
        public static string ID_UHF1 {
            get {
                return ResourceManager.GetString("ID_UHF1", resourceCulture);
            }
        }
        
        public static string ID_UHF1_480MHZ_HOPTION_ENABLED {
            get {
                return ResourceManager.GetString("ID_UHF1_480MHZ_HOPTION_ENABLED", resourceCulture);
            }
        }
        
        public static string ID_UHF1ENABLE {
            get {
                return ResourceManager.GetString("ID_UHF1ENABLE", resourceCulture);
            }
        }
        
        public static string ID_UHF1USEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_UHF1USEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_UHF2 {
            get {
                return ResourceManager.GetString("ID_UHF2", resourceCulture);
            }
        }
        
        public static string ID_UHF2ENABLE {
            get {
                return ResourceManager.GetString("ID_UHF2ENABLE", resourceCulture);
            }
        }
        
        public static string ID_UHF2USEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_UHF2USEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_UHFR1 {
            get {
                return ResourceManager.GetString("ID_UHFR1", resourceCulture);
            }
        }
        
        public static string ID_UHFR1HP {
            get {
                return ResourceManager.GetString("ID_UHFR1HP", resourceCulture);
            }
        }
        
        public static string ID_UHFR2 {
            get {
                return ResourceManager.GetString("ID_UHFR2", resourceCulture);
            }
        }
        
        public static string ID_UIVALUENOTONSTEP {
            get {
                return ResourceManager.GetString("ID_UIVALUENOTONSTEP", resourceCulture);
            }
        }
        
        public static string ID_UIVALUEOUTSTEPSIZE {
            get {
                return ResourceManager.GetString("ID_UIVALUEOUTSTEPSIZE", resourceCulture);
            }
        }
        
        public static string ID_ULDiv1 {
            get {
                return ResourceManager.GetString("ID_ULDiv1", resourceCulture);
            }
        }
        
        public static string ID_ULDiv2 {
            get {
                return ResourceManager.GetString("ID_ULDiv2", resourceCulture);
            }
        }
        
        public static string ID_ULTRALOWPOWER {
            get {
                return ResourceManager.GetString("ID_ULTRALOWPOWER", resourceCulture);
            }
        }
        
        public static string ID_ULTRANARROWINTERMEDIATEFREQFILTER {
            get {
                return ResourceManager.GetString("ID_ULTRANARROWINTERMEDIATEFREQFILTER", resourceCulture);
            }
        }
        
        public static string ID_UNABLETODETERMINERADIOMODELTYPE {
            get {
                return ResourceManager.GetString("ID_UNABLETODETERMINERADIOMODELTYPE", resourceCulture);
            }
        }
        
        public static string ID_UNASSIGNED {
            get {
                return ResourceManager.GetString("ID_UNASSIGNED", resourceCulture);
            }
        }
        
        public static string ID_UNASSIGNED_1 {
            get {
                return ResourceManager.GetString("ID_UNASSIGNED_1", resourceCulture);
            }
        }
        
        public static string ID_UNBOUNDED {
            get {
                return ResourceManager.GetString("ID_UNBOUNDED", resourceCulture);
            }
        }
        
        public static string ID_UNCONFIRMED {
            get {
                return ResourceManager.GetString("ID_UNCONFIRMED", resourceCulture);
            }
        }
        
        public static string ID_UNIFIEDCALLLIST {
            get {
                return ResourceManager.GetString("ID_UNIFIEDCALLLIST", resourceCulture);
            }
        }
        
        public static string ID_UNITID {
            get {
                return ResourceManager.GetString("ID_UNITID", resourceCulture);
            }
        }
        
        public static string ID_UNIVERSALRELAYCONTROLLER {
            get {
                return ResourceManager.GetString("ID_UNIVERSALRELAYCONTROLLER", resourceCulture);
            }
        }
        
        public static string ID_UNIVERSALRELAYCONTROLLEREQUIPPED {
            get {
                return ResourceManager.GetString("ID_UNIVERSALRELAYCONTROLLEREQUIPPED", resourceCulture);
            }
        }
        
        public static string ID_UNIVERSALRELAYCONTROLLERFATALERROR {
            get {
                return ResourceManager.GetString("ID_UNIVERSALRELAYCONTROLLERFATALERROR", resourceCulture);
            }
        }
        
        public static string ID_UNLIMITED {
            get {
                return ResourceManager.GetString("ID_UNLIMITED", resourceCulture);
            }
        }
        
        public static string ID_UNLIMITEDCALLING {
            get {
                return ResourceManager.GetString("ID_UNLIMITEDCALLING", resourceCulture);
            }
        }
        
        public static string ID_UNLOCK_DOWN {
            get {
                return ResourceManager.GetString("ID_UNLOCK_DOWN", resourceCulture);
            }
        }
        
        public static string ID_UNLOCK_TRUNK {
            get {
                return ResourceManager.GetString("ID_UNLOCK_TRUNK", resourceCulture);
            }
        }
        
        public static string ID_UNLOCK_UP {
            get {
                return ResourceManager.GetString("ID_UNLOCK_UP", resourceCulture);
            }
        }
        
        public static string ID_UNLOCKPASSWORD {
            get {
                return ResourceManager.GetString("ID_UNLOCKPASSWORD", resourceCulture);
            }
        }
        
        public static string ID_UNMUTEENABLE {
            get {
                return ResourceManager.GetString("ID_UNMUTEENABLE", resourceCulture);
            }
        }
        
        public static string ID_UNMUTEMUTETYPE {
            get {
                return ResourceManager.GetString("ID_UNMUTEMUTETYPE", resourceCulture);
            }
        }
        
        public static string ID_UNMUTEOPTION {
            get {
                return ResourceManager.GetString("ID_UNMUTEOPTION", resourceCulture);
            }
        }
        
        public static string ID_UNMUTEORMUTE {
            get {
                return ResourceManager.GetString("ID_UNMUTEORMUTE", resourceCulture);
            }
        }
        
        public static string ID_UNMUTESTDMUTE {
            get {
                return ResourceManager.GetString("ID_UNMUTESTDMUTE", resourceCulture);
            }
        }
        
        public static string ID_UNMUTETYPE {
            get {
                return ResourceManager.GetString("ID_UNMUTETYPE", resourceCulture);
            }
        }
        
        public static string ID_UNPR {
            get {
                return ResourceManager.GetString("ID_UNPR", resourceCulture);
            }
        }
        
        public static string ID_UNPROGRAMMED {
            get {
                return ResourceManager.GetString("ID_UNPROGRAMMED", resourceCulture);
            }
        }
        
        public static string ID_UNRESTRICTED {
            get {
                return ResourceManager.GetString("ID_UNRESTRICTED", resourceCulture);
            }
        }
        
        public static string ID_UP {
            get {
                return ResourceManager.GetString("ID_UP", resourceCulture);
            }
        }
        
        public static string ID_UPARROW {
            get {
                return ResourceManager.GetString("ID_UPARROW", resourceCulture);
            }
        }
    }
}
