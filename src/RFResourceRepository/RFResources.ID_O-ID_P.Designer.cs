namespace RFResourceRepository {
    public partial class RFResources {
        
        public static string ID_ON {
            get {
                return ResourceManager.GetString("ID_ON", resourceCulture);
            }
        }
        
        public static string ID_ONACTIVE {
            get {
                return ResourceManager.GetString("ID_ONACTIVE", resourceCulture);
            }
        }
        
        public static string ID_ONADAPTING {
            get {
                return ResourceManager.GetString("ID_ONADAPTING", resourceCulture);
            }
        }
        
        public static string ID_ONAPPLIED {
            get {
                return ResourceManager.GetString("ID_ONAPPLIED", resourceCulture);
            }
        }
        
        public static string ID_ONCE {
            get {
                return ResourceManager.GetString("ID_ONCE", resourceCulture);
            }
        }
        
        public static string ID_ONE1 {
            get {
                return ResourceManager.GetString("ID_ONE1", resourceCulture);
            }
        }
        
        public static string ID_ONEACTIVE {
            get {
                return ResourceManager.GetString("ID_ONEACTIVE", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH {
            get {
                return ResourceManager.GetString("ID_ONETOUCH", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH1 {
            get {
                return ResourceManager.GetString("ID_ONETOUCH1", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH2 {
            get {
                return ResourceManager.GetString("ID_ONETOUCH2", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH3 {
            get {
                return ResourceManager.GetString("ID_ONETOUCH3", resourceCulture);
            }
        }
        
        public static string ID_ONETOUCH4 {
            get {
                return ResourceManager.GetString("ID_ONETOUCH4", resourceCulture);
            }
        }
        
        public static string ID_ONFROZEN {
            get {
                return ResourceManager.GetString("ID_ONFROZEN", resourceCulture);
            }
        }
        
        public static string ID_ONHOOK {
            get {
                return ResourceManager.GetString("ID_ONHOOK", resourceCulture);
            }
        }
        
        public static string ID_ONINACTIVE {
            get {
                return ResourceManager.GetString("ID_ONINACTIVE", resourceCulture);
            }
        }
        
        public static string ID_ONNOTAPPLIED {
            get {
                return ResourceManager.GetString("ID_ONNOTAPPLIED", resourceCulture);
            }
        }
        
        public static string ID_ONOFF {
            get {
                return ResourceManager.GetString("ID_ONOFF", resourceCulture);
            }
        }
        
        public static string ID_ONPREM_DNSSDADDRESS {
            get {
                return ResourceManager.GetString("ID_ONPREM_DNSSDADDRESS", resourceCulture);
            }
        }
        
        public static string ID_ONPREM_DNSSDPORT {
            get {
                return ResourceManager.GetString("ID_ONPREM_DNSSDPORT", resourceCulture);
            }
        }
        
        public static string ID_ONPREM_PROGRAMMINGPATH {
            get {
                return ResourceManager.GetString("ID_ONPREM_PROGRAMMINGPATH", resourceCulture);
            }
        }
        
        public static string ID_ONPREM_PSKID {
            get {
                return ResourceManager.GetString("ID_ONPREM_PSKID", resourceCulture);
            }
        }
        
        public static string ID_ONPREM_TLSPSK {
            get {
                return ResourceManager.GetString("ID_ONPREM_TLSPSK", resourceCulture);
            }
        }
        
        public static string ID_ONPREM_TLSPSKPORT {
            get {
                return ResourceManager.GetString("ID_ONPREM_TLSPSKPORT", resourceCulture);
            }
        }
        
        public static string ID_ONSHARED {
            get {
                return ResourceManager.GetString("ID_ONSHARED", resourceCulture);
            }
        }
        
        public static string ID_ONSUCCESSFULACK {
            get {
                return ResourceManager.GetString("ID_ONSUCCESSFULACK", resourceCulture);
            }
        }
        
        public static string ID_OORTONE1 {
            get {
                return ResourceManager.GetString("ID_OORTONE1", resourceCulture);
            }
        }
        
        public static string ID_OORTONE2 {
            get {
                return ResourceManager.GetString("ID_OORTONE2", resourceCulture);
            }
        }
        
        public static string ID_OPENFREQUENCY {
            get {
                return ResourceManager.GetString("ID_OPENFREQUENCY", resourceCulture);
            }
        }
        
        public static string ID_OPENSQUELCH {
            get {
                return ResourceManager.GetString("ID_OPENSQUELCH", resourceCulture);
            }
        }
        
        public static string ID_OPERATIONALMODE {
            get {
                return ResourceManager.GetString("ID_OPERATIONALMODE", resourceCulture);
            }
        }
        
        public static string ID_OPERATORSELECT {
            get {
                return ResourceManager.GetString("ID_OPERATORSELECT", resourceCulture);
            }
        }
        
        public static string ID_OPTION {
            get {
                return ResourceManager.GetString("ID_OPTION", resourceCulture);
            }
        }
        
        public static string ID_OPTION_Format {
            get {
                return ResourceManager.GetString("ID_OPTION_Format", resourceCulture);
            }
        }
        
        public static string ID_OPTIONEXPANSIONBOARD {
            get {
                return ResourceManager.GetString("ID_OPTIONEXPANSIONBOARD", resourceCulture);
            }
        }
        
        public static string ID_OPTIONSAUDIOMUTING {
            get {
                return ResourceManager.GetString("ID_OPTIONSAUDIOMUTING", resourceCulture);
            }
        }
        
        public static string ID_OR {
            get {
                return ResourceManager.GetString("ID_OR", resourceCulture);
            }
        }
        
        public static string ID_ORANGEBUTTON {
            get {
                return ResourceManager.GetString("ID_ORANGEBUTTON", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALPROGRAMMEDINFORMATION {
            get {
                return ResourceManager.GetString("ID_ORIGINALPROGRAMMEDINFORMATION", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALPROGRAMMEDINFORMATIONBORNONTIMEANDDATE {
            get {
                return ResourceManager.GetString("ID_ORIGINALPROGRAMMEDINFORMATIONBORNONTIMEANDDATE", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALPROGRAMMEDINFORMATIONCODEPLUGVERSION {
            get {
                return ResourceManager.GetString("ID_ORIGINALPROGRAMMEDINFORMATIONCODEPLUGVERSION", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALPROGRAMMEDINFORMATIONSOURCE {
            get {
                return ResourceManager.GetString("ID_ORIGINALPROGRAMMEDINFORMATIONSOURCE", resourceCulture);
            }
        }
        
        public static string ID_ORIGINALSECUREPARTITIONVERSION {
            get {
                return ResourceManager.GetString("ID_ORIGINALSECUREPARTITIONVERSION", resourceCulture);
            }
        }
        
        public static string ID_OTAC {
            get {
                return ResourceManager.GetString("ID_OTAC", resourceCulture);
            }
        }
        
        public static string ID_OTACRFEATURE {
            get {
                return ResourceManager.GetString("ID_OTACRFEATURE", resourceCulture);
            }
        }
        
        public static string ID_OTACROTACSMESSAGING {
            get {
                return ResourceManager.GetString("ID_OTACROTACSMESSAGING", resourceCulture);
            }
        }
        
        public static string ID_OTACSFEATURE {
            get {
                return ResourceManager.GetString("ID_OTACSFEATURE", resourceCulture);
            }
        }
        
        public static string ID_OTAPDEFAULTINACTIVITYTIMER {
            get {
                return ResourceManager.GetString("ID_OTAPDEFAULTINACTIVITYTIMER", resourceCulture);
            }
        }
        
        public static string ID_OTAPKEY_Default {
            get {
                return ResourceManager.GetString("ID_OTAPKEY_Default", resourceCulture);
            }
        }
        
        public static string ID_OTAR {
            get {
                return ResourceManager.GetString("ID_OTAR", resourceCulture);
            }
        }
        
        public static string ID_OTARACKNOWLEDGEMENTS {
            get {
                return ResourceManager.GetString("ID_OTARACKNOWLEDGEMENTS", resourceCulture);
            }
        }
        
        public static string ID_OTARACKNOWLEDGEMENTSENABLE {
            get {
                return ResourceManager.GetString("ID_OTARACKNOWLEDGEMENTSENABLE", resourceCulture);
            }
        }
        
        public static string ID_OTARACKNOWLEDGEMENTSENCRYPTEDONLY {
            get {
                return ResourceManager.GetString("ID_OTARACKNOWLEDGEMENTSENCRYPTEDONLY", resourceCulture);
            }
        }
        
        public static string ID_OTARACKNOWLEDGEMENTSPOWERUP {
            get {
                return ResourceManager.GetString("ID_OTARACKNOWLEDGEMENTSPOWERUP", resourceCulture);
            }
        }
        
        public static string ID_OTARADIOALIASTYPE {
            get {
                return ResourceManager.GetString("ID_OTARADIOALIASTYPE", resourceCulture);
            }
        }
        
        public static string ID_OTARADIOALIASUPDATEENABLE {
            get {
                return ResourceManager.GetString("ID_OTARADIOALIASUPDATEENABLE", resourceCulture);
            }
        }
        
        public static string ID_OTARASTROOTAR {
            get {
                return ResourceManager.GetString("ID_OTARASTROOTAR", resourceCulture);
            }
        }
        
        public static string ID_OTARENABLE {
            get {
                return ResourceManager.GetString("ID_OTARENABLE", resourceCulture);
            }
        }
        
        public static string ID_OTARGENERATEKEYLOSSKEY {
            get {
                return ResourceManager.GetString("ID_OTARGENERATEKEYLOSSKEY", resourceCulture);
            }
        }
        
        public static string ID_OTARINACTIVITYTIMERHRS {
            get {
                return ResourceManager.GetString("ID_OTARINACTIVITYTIMERHRS", resourceCulture);
            }
        }
        
        public static string ID_OTARKMFPROFILEINDEX {
            get {
                return ResourceManager.GetString("ID_OTARKMFPROFILEINDEX", resourceCulture);
            }
        }
        
        public static string ID_OTAROTARTX {
            get {
                return ResourceManager.GetString("ID_OTAROTARTX", resourceCulture);
            }
        }
        
        public static string ID_OTARRXSECURITYLEVEL {
            get {
                return ResourceManager.GetString("ID_OTARRXSECURITYLEVEL", resourceCulture);
            }
        }
        
        public static string ID_OTARTRANSPORT {
            get {
                return ResourceManager.GetString("ID_OTARTRANSPORT", resourceCulture);
            }
        }
        
        public static string ID_OTARTX {
            get {
                return ResourceManager.GetString("ID_OTARTX", resourceCulture);
            }
        }
        
        public static string ID_OTARTXSECURITYLEVEL {
            get {
                return ResourceManager.GetString("ID_OTARTXSECURITYLEVEL", resourceCulture);
            }
        }
        
        public static string ID_OUTBOUNDSYSTEMREPEATINLOCALMODE {
            get {
                return ResourceManager.GetString("ID_OUTBOUNDSYSTEMREPEATINLOCALMODE", resourceCulture);
            }
        }
        
        public static string ID_OUTOFDVRSRANGETIMESEC {
            get {
                return ResourceManager.GetString("ID_OUTOFDVRSRANGETIMESEC", resourceCulture);
            }
        }
        
        public static string ID_OUTOFRANGE {
            get {
                return ResourceManager.GetString("ID_OUTOFRANGE", resourceCulture);
            }
        }
        
        public static string ID_OUTOFRANGEINDICATOR {
            get {
                return ResourceManager.GetString("ID_OUTOFRANGEINDICATOR", resourceCulture);
            }
        }
        
        public static string ID_OUTOFRANGETONE {
            get {
                return ResourceManager.GetString("ID_OUTOFRANGETONE", resourceCulture);
            }
        }
        
        public static string ID_OUTPUTBCO {
            get {
                return ResourceManager.GetString("ID_OUTPUTBCO", resourceCulture);
            }
        }
        
        public static string ID_OUTPUTFEATURE {
            get {
                return ResourceManager.GetString("ID_OUTPUTFEATURE", resourceCulture);
            }
        }
        
        public static string ID_OVERLAPREGIONBANDPREFERENCE {
            get {
                return ResourceManager.GetString("ID_OVERLAPREGIONBANDPREFERENCE", resourceCulture);
            }
        }
        
        public static string ID_OWNERADVANCEDKEYTYPE {
            get {
                return ResourceManager.GetString("ID_OWNERADVANCEDKEYTYPE", resourceCulture);
            }
        }
        
        public static string ID_OWNERSYSTEMID {
            get {
                return ResourceManager.GetString("ID_OWNERSYSTEMID", resourceCulture);
            }
        }
        
        public static string ID_OWNERWACNID {
            get {
                return ResourceManager.GetString("ID_OWNERWACNID", resourceCulture);
            }
        }
        
        public static string ID_OZ {
            get {
                return ResourceManager.GetString("ID_OZ", resourceCulture);
            }
        }
        
        public static string ID_P_ {
            get {
                return ResourceManager.GetString("ID_P_", resourceCulture);
            }
        }
        
        public static string ID_P__1 {
            get {
                return ResourceManager.GetString("ID_P__1", resourceCulture);
            }
        }
        
        public static string ID_P__2 {
            get {
                return ResourceManager.GetString("ID_P__2", resourceCulture);
            }
        }
        
        public static string ID_P__3 {
            get {
                return ResourceManager.GetString("ID_P__3", resourceCulture);
            }
        }
        
        public static string ID_P_000A {
            get {
                return ResourceManager.GetString("ID_P_000A", resourceCulture);
            }
        }
        
        public static string ID_P_1054 {
            get {
                return ResourceManager.GetString("ID_P_1054", resourceCulture);
            }
        }
        
        public static string ID_P_1091 {
            get {
                return ResourceManager.GetString("ID_P_1091", resourceCulture);
            }
        }
        
        public static string ID_P_10MIN {
            get {
                return ResourceManager.GetString("ID_P_10MIN", resourceCulture);
            }
        }
        
        public static string ID_P_11MIN {
            get {
                return ResourceManager.GetString("ID_P_11MIN", resourceCulture);
            }
        }
        
        public static string ID_P_12001800HZ {
            get {
                return ResourceManager.GetString("ID_P_12001800HZ", resourceCulture);
            }
        }
        
        public static string ID_P_123ABC1234 {
            get {
                return ResourceManager.GetString("ID_P_123ABC1234", resourceCulture);
            }
        }
        
        public static string ID_P_125KHZ {
            get {
                return ResourceManager.GetString("ID_P_125KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_1296 {
            get {
                return ResourceManager.GetString("ID_P_1296", resourceCulture);
            }
        }
        
        public static string ID_P_12HR {
            get {
                return ResourceManager.GetString("ID_P_12HR", resourceCulture);
            }
        }
        
        public static string ID_P_12MIN {
            get {
                return ResourceManager.GetString("ID_P_12MIN", resourceCulture);
            }
        }
        
        public static string ID_P_1342 {
            get {
                return ResourceManager.GetString("ID_P_1342", resourceCulture);
            }
        }
        
        public static string ID_P_1389 {
            get {
                return ResourceManager.GetString("ID_P_1389", resourceCulture);
            }
        }
        
        public static string ID_P_13MIN {
            get {
                return ResourceManager.GetString("ID_P_13MIN", resourceCulture);
            }
        }
        
        public static string ID_P_1438 {
            get {
                return ResourceManager.GetString("ID_P_1438", resourceCulture);
            }
        }
        
        public static string ID_P_1488 {
            get {
                return ResourceManager.GetString("ID_P_1488", resourceCulture);
            }
        }
        
        public static string ID_P_14MIN {
            get {
                return ResourceManager.GetString("ID_P_14MIN", resourceCulture);
            }
        }
        
        public static string ID_P_1500 {
            get {
                return ResourceManager.GetString("ID_P_1500", resourceCulture);
            }
        }
        
        public static string ID_P_1595 {
            get {
                return ResourceManager.GetString("ID_P_1595", resourceCulture);
            }
        }
        
        public static string ID_P_1598 {
            get {
                return ResourceManager.GetString("ID_P_1598", resourceCulture);
            }
        }
        
        public static string ID_P_15MIN {
            get {
                return ResourceManager.GetString("ID_P_15MIN", resourceCulture);
            }
        }
        
        public static string ID_P_1651 {
            get {
                return ResourceManager.GetString("ID_P_1651", resourceCulture);
            }
        }
        
        public static string ID_P_1655 {
            get {
                return ResourceManager.GetString("ID_P_1655", resourceCulture);
            }
        }
        
        public static string ID_P_1709 {
            get {
                return ResourceManager.GetString("ID_P_1709", resourceCulture);
            }
        }
        
        public static string ID_P_1713 {
            get {
                return ResourceManager.GetString("ID_P_1713", resourceCulture);
            }
        }
        
        public static string ID_P_1769 {
            get {
                return ResourceManager.GetString("ID_P_1769", resourceCulture);
            }
        }
        
        public static string ID_P_1773 {
            get {
                return ResourceManager.GetString("ID_P_1773", resourceCulture);
            }
        }
        
        public static string ID_P_1800HZONLY {
            get {
                return ResourceManager.GetString("ID_P_1800HZONLY", resourceCulture);
            }
        }
        
        public static string ID_P_1831 {
            get {
                return ResourceManager.GetString("ID_P_1831", resourceCulture);
            }
        }
        
        public static string ID_P_1835 {
            get {
                return ResourceManager.GetString("ID_P_1835", resourceCulture);
            }
        }
        
        public static string ID_P_1895 {
            get {
                return ResourceManager.GetString("ID_P_1895", resourceCulture);
            }
        }
        
        public static string ID_P_1899 {
            get {
                return ResourceManager.GetString("ID_P_1899", resourceCulture);
            }
        }
        
        public static string ID_P_1966 {
            get {
                return ResourceManager.GetString("ID_P_1966", resourceCulture);
            }
        }
        
        public static string ID_P_1982 {
            get {
                return ResourceManager.GetString("ID_P_1982", resourceCulture);
            }
        }
        
        public static string ID_P_1995 {
            get {
                return ResourceManager.GetString("ID_P_1995", resourceCulture);
            }
        }
        
        public static string ID_P_1A {
            get {
                return ResourceManager.GetString("ID_P_1A", resourceCulture);
            }
        }
        
        public static string ID_P_1B {
            get {
                return ResourceManager.GetString("ID_P_1B", resourceCulture);
            }
        }
        
        public static string ID_P_1LINE8CHARS {
            get {
                return ResourceManager.GetString("ID_P_1LINE8CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_1MIN {
            get {
                return ResourceManager.GetString("ID_P_1MIN", resourceCulture);
            }
        }
        
        public static string ID_P_1Z {
            get {
                return ResourceManager.GetString("ID_P_1Z", resourceCulture);
            }
        }
        
        public static string ID_P_200KHZ {
            get {
                return ResourceManager.GetString("ID_P_200KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_2138 {
            get {
                return ResourceManager.GetString("ID_P_2138", resourceCulture);
            }
        }
        
        public static string ID_P_2213 {
            get {
                return ResourceManager.GetString("ID_P_2213", resourceCulture);
            }
        }
        
        public static string ID_P_2371 {
            get {
                return ResourceManager.GetString("ID_P_2371", resourceCulture);
            }
        }
        
        public static string ID_P_2455 {
            get {
                return ResourceManager.GetString("ID_P_2455", resourceCulture);
            }
        }
        
        public static string ID_P_24HR {
            get {
                return ResourceManager.GetString("ID_P_24HR", resourceCulture);
            }
        }
        
        public static string ID_P_250KHZ {
            get {
                return ResourceManager.GetString("ID_P_250KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_25KHZ125KHZ {
            get {
                return ResourceManager.GetString("ID_P_25KHZ125KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_287A040C {
            get {
                return ResourceManager.GetString("ID_P_287A040C", resourceCulture);
            }
        }
        
        public static string ID_P_2A {
            get {
                return ResourceManager.GetString("ID_P_2A", resourceCulture);
            }
        }
        
        public static string ID_P_2B {
            get {
                return ResourceManager.GetString("ID_P_2B", resourceCulture);
            }
        }
        
        public static string ID_P_2HR {
            get {
                return ResourceManager.GetString("ID_P_2HR", resourceCulture);
            }
        }
        
        public static string ID_P_2LINES8CHARS {
            get {
                return ResourceManager.GetString("ID_P_2LINES8CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_2MIN {
            get {
                return ResourceManager.GetString("ID_P_2MIN", resourceCulture);
            }
        }
        
        public static string ID_P_2WIRERS232WITHPTTANDHUB {
            get {
                return ResourceManager.GetString("ID_P_2WIRERS232WITHPTTANDHUB", resourceCulture);
            }
        }
        
        public static string ID_P_2Z {
            get {
                return ResourceManager.GetString("ID_P_2Z", resourceCulture);
            }
        }
        
        public static string ID_P_300MV {
            get {
                return ResourceManager.GetString("ID_P_300MV", resourceCulture);
            }
        }
        
        public static string ID_P_3A {
            get {
                return ResourceManager.GetString("ID_P_3A", resourceCulture);
            }
        }
        
        public static string ID_P_3B {
            get {
                return ResourceManager.GetString("ID_P_3B", resourceCulture);
            }
        }
        
        public static string ID_P_3LINES14CHARS {
            get {
                return ResourceManager.GetString("ID_P_3LINES14CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_3MIN {
            get {
                return ResourceManager.GetString("ID_P_3MIN", resourceCulture);
            }
        }
        
        public static string ID_P_3Z {
            get {
                return ResourceManager.GetString("ID_P_3Z", resourceCulture);
            }
        }
        
        public static string ID_P_44KHZ {
            get {
                return ResourceManager.GetString("ID_P_44KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_45KHZ {
            get {
                return ResourceManager.GetString("ID_P_45KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_46KHZ {
            get {
                return ResourceManager.GetString("ID_P_46KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_47KHZ {
            get {
                return ResourceManager.GetString("ID_P_47KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_48KHZ {
            get {
                return ResourceManager.GetString("ID_P_48KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_49KHZ {
            get {
                return ResourceManager.GetString("ID_P_49KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_4A {
            get {
                return ResourceManager.GetString("ID_P_4A", resourceCulture);
            }
        }
        
        public static string ID_P_4B {
            get {
                return ResourceManager.GetString("ID_P_4B", resourceCulture);
            }
        }
        
        public static string ID_P_4HR {
            get {
                return ResourceManager.GetString("ID_P_4HR", resourceCulture);
            }
        }
        
        public static string ID_P_4KHZ20KHZ {
            get {
                return ResourceManager.GetString("ID_P_4KHZ20KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_4LINES14CHARS {
            get {
                return ResourceManager.GetString("ID_P_4LINES14CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_4MIN {
            get {
                return ResourceManager.GetString("ID_P_4MIN", resourceCulture);
            }
        }
        
        public static string ID_P_4WIRERS232 {
            get {
                return ResourceManager.GetString("ID_P_4WIRERS232", resourceCulture);
            }
        }
        
        public static string ID_P_4Z {
            get {
                return ResourceManager.GetString("ID_P_4Z", resourceCulture);
            }
        }
        
        public static string ID_P_50KHZ {
            get {
                return ResourceManager.GetString("ID_P_50KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_51KHZ {
            get {
                return ResourceManager.GetString("ID_P_51KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_52KHZ {
            get {
                return ResourceManager.GetString("ID_P_52KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_576KHZ {
            get {
                return ResourceManager.GetString("ID_P_576KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_5A {
            get {
                return ResourceManager.GetString("ID_P_5A", resourceCulture);
            }
        }
        
        public static string ID_P_5B {
            get {
                return ResourceManager.GetString("ID_P_5B", resourceCulture);
            }
        }
        
        public static string ID_P_5KHZ25KHZ {
            get {
                return ResourceManager.GetString("ID_P_5KHZ25KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_5LINES14CHARS {
            get {
                return ResourceManager.GetString("ID_P_5LINES14CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_5MIN {
            get {
                return ResourceManager.GetString("ID_P_5MIN", resourceCulture);
            }
        }
        
        public static string ID_P_5Z {
            get {
                return ResourceManager.GetString("ID_P_5Z", resourceCulture);
            }
        }
        
        public static string ID_P_6A {
            get {
                return ResourceManager.GetString("ID_P_6A", resourceCulture);
            }
        }
        
        public static string ID_P_6B {
            get {
                return ResourceManager.GetString("ID_P_6B", resourceCulture);
            }
        }
        
        public static string ID_P_6MIN {
            get {
                return ResourceManager.GetString("ID_P_6MIN", resourceCulture);
            }
        }
        
        public static string ID_P_6Z {
            get {
                return ResourceManager.GetString("ID_P_6Z", resourceCulture);
            }
        }
        
        public static string ID_P_700800MHZ {
            get {
                return ResourceManager.GetString("ID_P_700800MHZ", resourceCulture);
            }
        }
        
        public static string ID_P_700M {
            get {
                return ResourceManager.GetString("ID_P_700M", resourceCulture);
            }
        }
        
        public static string ID_P_700M_1 {
            get {
                return ResourceManager.GetString("ID_P_700M_1", resourceCulture);
            }
        }
        
        public static string ID_P_700M_2 {
            get {
                return ResourceManager.GetString("ID_P_700M_2", resourceCulture);
            }
        }
        
        public static string ID_P_700MHZENABLE {
            get {
                return ResourceManager.GetString("ID_P_700MHZENABLE", resourceCulture);
            }
        }
        
        public static string ID_P_700MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_P_700MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_P_7800MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_P_7800MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_P_78KHZ {
            get {
                return ResourceManager.GetString("ID_P_78KHZ", resourceCulture);
            }
        }
        
        public static string ID_P_7A {
            get {
                return ResourceManager.GetString("ID_P_7A", resourceCulture);
            }
        }
        
        public static string ID_P_7LINES14CHARS {
            get {
                return ResourceManager.GetString("ID_P_7LINES14CHARS", resourceCulture);
            }
        }
        
        public static string ID_P_7MIN {
            get {
                return ResourceManager.GetString("ID_P_7MIN", resourceCulture);
            }
        }
        
        public static string ID_P_7Z {
            get {
                return ResourceManager.GetString("ID_P_7Z", resourceCulture);
            }
        }
        
        public static string ID_P_800M {
            get {
                return ResourceManager.GetString("ID_P_800M", resourceCulture);
            }
        }
        
        public static string ID_P_800M_1 {
            get {
                return ResourceManager.GetString("ID_P_800M_1", resourceCulture);
            }
        }
        
        public static string ID_P_800M_2 {
            get {
                return ResourceManager.GetString("ID_P_800M_2", resourceCulture);
            }
        }
        
        public static string ID_P_800MHZENABLE {
            get {
                return ResourceManager.GetString("ID_P_800MHZENABLE", resourceCulture);
            }
        }
        
        public static string ID_P_800MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_P_800MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_P_80MV {
            get {
                return ResourceManager.GetString("ID_P_80MV", resourceCulture);
            }
        }
        
        public static string ID_P_8900MHZ {
            get {
                return ResourceManager.GetString("ID_P_8900MHZ", resourceCulture);
            }
        }
        
        public static string ID_P_8900MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_P_8900MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_P_8HR {
            get {
                return ResourceManager.GetString("ID_P_8HR", resourceCulture);
            }
        }
        
        public static string ID_P_8MIN {
            get {
                return ResourceManager.GetString("ID_P_8MIN", resourceCulture);
            }
        }
        
        public static string ID_P_8Z {
            get {
                return ResourceManager.GetString("ID_P_8Z", resourceCulture);
            }
        }
        
        public static string ID_P_900M {
            get {
                return ResourceManager.GetString("ID_P_900M", resourceCulture);
            }
        }
        
        public static string ID_P_900M_1 {
            get {
                return ResourceManager.GetString("ID_P_900M_1", resourceCulture);
            }
        }
        
        public static string ID_P_900M_2 {
            get {
                return ResourceManager.GetString("ID_P_900M_2", resourceCulture);
            }
        }
        
        public static string ID_P_900MHZ {
            get {
                return ResourceManager.GetString("ID_P_900MHZ", resourceCulture);
            }
        }
        
        public static string ID_P_900MHZENABLE {
            get {
                return ResourceManager.GetString("ID_P_900MHZENABLE", resourceCulture);
            }
        }
        
        public static string ID_P_900MHZUSEDINCODEPLUG {
            get {
                return ResourceManager.GetString("ID_P_900MHZUSEDINCODEPLUG", resourceCulture);
            }
        }
        
        public static string ID_P_9MIN {
            get {
                return ResourceManager.GetString("ID_P_9MIN", resourceCulture);
            }
        }
        
        public static string ID_P_9Z {
            get {
                return ResourceManager.GetString("ID_P_9Z", resourceCulture);
            }
        }
        
        public static string ID_P1 {
            get {
                return ResourceManager.GetString("ID_P1", resourceCulture);
            }
        }
        
        public static string ID_P1BUTTON {
            get {
                return ResourceManager.GetString("ID_P1BUTTON", resourceCulture);
            }
        }
        
        public static string ID_P2 {
            get {
                return ResourceManager.GetString("ID_P2", resourceCulture);
            }
        }
        
        public static string ID_P25LOCATIONREPORTING {
            get {
                return ResourceManager.GetString("ID_P25LOCATIONREPORTING", resourceCulture);
            }
        }
        
        public static string ID_P25LOCATIONREPORTINGUDPPORT {
            get {
                return ResourceManager.GetString("ID_P25LOCATIONREPORTINGUDPPORT", resourceCulture);
            }
        }
        
        public static string ID_P2BUTTON {
            get {
                return ResourceManager.GetString("ID_P2BUTTON", resourceCulture);
            }
        }
        
        public static string ID_P3BUTTON {
            get {
                return ResourceManager.GetString("ID_P3BUTTON", resourceCulture);
            }
        }
        
        public static string ID_P4BUTTON {
            get {
                return ResourceManager.GetString("ID_P4BUTTON", resourceCulture);
            }
        }
        
        public static string ID_P5BUTTON {
            get {
                return ResourceManager.GetString("ID_P5BUTTON", resourceCulture);
            }
        }
        
        public static string ID_P6BUTTON {
            get {
                return ResourceManager.GetString("ID_P6BUTTON", resourceCulture);
            }
        }
        
        public static string ID_PA {
            get {
                return ResourceManager.GetString("ID_PA", resourceCulture);
            }
        }
        
        public static string ID_PACKETDATA {
            get {
                return ResourceManager.GetString("ID_PACKETDATA", resourceCulture);
            }
        }
    }
}
