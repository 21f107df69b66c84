namespace RFResourceRepository {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class RFResources {
        
        public static string RDAC_ALREADY_INITIALIZED {
            get {
                return ResourceManager.GetString("RDAC_ALREADY_INITIALIZED", resourceCulture);
            }
        }
        
        public static string RDAC_BUNDLE_SIZE_NOT_ENOUGH {
            get {
                return ResourceManager.GetString("RDAC_BUNDLE_SIZE_NOT_ENOUGH", resourceCulture);
            }
        }
        
        public static string RDAC_CALLBACK_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CALLBACK_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_ALARM_BROADCAST_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_ALARM_BROADCAST_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_CONNECT_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_CONNECT_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_DISCONNECT_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_DISCONNECT_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_DV_BROADCAST_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_DV_BROADCAST_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_GATEWAY_CONNECT_FAILED_ {
            get {
                return ResourceManager.GetString("RDAC_CC_GATEWAY_CONNECT_FAILED,", resourceCulture);
            }
        }
        
        public static string RDAC_CC_GATEWAY_STATUS_CHANGE_FAILED_ {
            get {
                return ResourceManager.GetString("RDAC_CC_GATEWAY_STATUS_CHANGE_FAILED,", resourceCulture);
            }
        }
        
        public static string RDAC_CC_IPPORT_CHANGED_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_IPPORT_CHANGED_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_IR_CONNECT_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_IR_CONNECT_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_IR_READ_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_IR_READ_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_MODE_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_MODE_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_READ_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_READ_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CC_STATE_BROADCAST_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CC_STATE_BROADCAST_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CLOSE_NOT_REQUIRED {
            get {
                return ResourceManager.GetString("RDAC_CLOSE_NOT_REQUIRED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_ALARM_HANDLER_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_ALARM_HANDLER_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_CLEARMODIFICATION_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_CLEARMODIFICATION_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_GENERAL_EXCEPTION {
            get {
                return ResourceManager.GetString("RDAC_CP_GENERAL_EXCEPTION", resourceCulture);
            }
        }
        
        public static string RDAC_CP_GETFIELDTYPE_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_GETFIELDTYPE_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_GETRANGE_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_GETRANGE_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_HEXOUTOFRANGE {
            get {
                return ResourceManager.GetString("RDAC_CP_HEXOUTOFRANGE", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INITIAL_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_INITIAL_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INVALID_ARRAY_LENGTH {
            get {
                return ResourceManager.GetString("RDAC_CP_INVALID_ARRAY_LENGTH", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INVALID_DATA_CONVERT {
            get {
                return ResourceManager.GetString("RDAC_CP_INVALID_DATA_CONVERT", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INVALID_HEX_STRING {
            get {
                return ResourceManager.GetString("RDAC_CP_INVALID_HEX_STRING", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INVALID_OCTAL_NUMBER {
            get {
                return ResourceManager.GetString("RDAC_CP_INVALID_OCTAL_NUMBER", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INVALID_XML_CONTENT {
            get {
                return ResourceManager.GetString("RDAC_CP_INVALID_XML_CONTENT", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INVALIDFIELDID {
            get {
                return ResourceManager.GetString("RDAC_CP_INVALIDFIELDID", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INVALIDFIELDVALUE {
            get {
                return ResourceManager.GetString("RDAC_CP_INVALIDFIELDVALUE", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INVALIDGUICHOICE {
            get {
                return ResourceManager.GetString("RDAC_CP_INVALIDGUICHOICE", resourceCulture);
            }
        }
        
        public static string RDAC_CP_INVALIDLISTID {
            get {
                return ResourceManager.GetString("RDAC_CP_INVALIDLISTID", resourceCulture);
            }
        }
        
        public static string RDAC_CP_LISTIDMISSING {
            get {
                return ResourceManager.GetString("RDAC_CP_LISTIDMISSING", resourceCulture);
            }
        }
        
        public static string RDAC_CP_LOADRANGEVALIDXMLERROR {
            get {
                return ResourceManager.GetString("RDAC_CP_LOADRANGEVALIDXMLERROR", resourceCulture);
            }
        }
        
        public static string RDAC_CP_MAINDB_EMPTY {
            get {
                return ResourceManager.GetString("RDAC_CP_MAINDB_EMPTY", resourceCulture);
            }
        }
        
        public static string RDAC_CP_MAINDB_NOSTATE {
            get {
                return ResourceManager.GetString("RDAC_CP_MAINDB_NOSTATE", resourceCulture);
            }
        }
        
        public static string RDAC_CP_MODIFY_ITEM_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_MODIFY_ITEM_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_NEW_OPR_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_NEW_OPR_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_NODATATOWRITE {
            get {
                return ResourceManager.GetString("RDAC_CP_NODATATOWRITE", resourceCulture);
            }
        }
        
        public static string RDAC_CP_NODENOTFOUND {
            get {
                return ResourceManager.GetString("RDAC_CP_NODENOTFOUND", resourceCulture);
            }
        }
        
        public static string RDAC_CP_NOTFOUNDINPACKXML {
            get {
                return ResourceManager.GetString("RDAC_CP_NOTFOUNDINPACKXML", resourceCulture);
            }
        }
        
        public static string RDAC_CP_NOTHISATTRIBUTE {
            get {
                return ResourceManager.GetString("RDAC_CP_NOTHISATTRIBUTE", resourceCulture);
            }
        }
        
        public static string RDAC_CP_NOTINHASHTABLE {
            get {
                return ResourceManager.GetString("RDAC_CP_NOTINHASHTABLE", resourceCulture);
            }
        }
        
        public static string RDAC_CP_NULL_STRING {
            get {
                return ResourceManager.GetString("RDAC_CP_NULL_STRING", resourceCulture);
            }
        }
        
        public static string RDAC_CP_NULLDATA {
            get {
                return ResourceManager.GetString("RDAC_CP_NULLDATA", resourceCulture);
            }
        }
        
        public static string RDAC_CP_OFFSETLENGTHNOTDEFINED {
            get {
                return ResourceManager.GetString("RDAC_CP_OFFSETLENGTHNOTDEFINED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_RANGENOTDEFINED {
            get {
                return ResourceManager.GetString("RDAC_CP_RANGENOTDEFINED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_RANGETAGMISSING {
            get {
                return ResourceManager.GetString("RDAC_CP_RANGETAGMISSING", resourceCulture);
            }
        }
        
        public static string RDAC_CP_RANGEVALIDXMLFORMATERROR {
            get {
                return ResourceManager.GetString("RDAC_CP_RANGEVALIDXMLFORMATERROR", resourceCulture);
            }
        }
        
        public static string RDAC_CP_RDAC_NULL_STRING {
            get {
                return ResourceManager.GetString("RDAC_CP_RDAC_NULL_STRING", resourceCulture);
            }
        }
        
        public static string RDAC_CP_READ_REPEATER_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_READ_REPEATER_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_READ_REPEATERLOG_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_READ_REPEATERLOG_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_RETRIEVE_ITEM_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_RETRIEVE_ITEM_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_RETRIEVE_RANGE_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_RETRIEVE_RANGE_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_STATE_HANDLER_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_STATE_HANDLER_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_TAGNAMENOTFOUND {
            get {
                return ResourceManager.GetString("RDAC_CP_TAGNAMENOTFOUND", resourceCulture);
            }
        }
        
        public static string RDAC_CP_UNDEFINEDRANGETYPE {
            get {
                return ResourceManager.GetString("RDAC_CP_UNDEFINEDRANGETYPE", resourceCulture);
            }
        }
        
        public static string RDAC_CP_UNEXPECTED_CONV_STR {
            get {
                return ResourceManager.GetString("RDAC_CP_UNEXPECTED_CONV_STR", resourceCulture);
            }
        }
        
        public static string RDAC_CP_VALUEDPDFAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_VALUEDPDFAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_VALUEOUTOFRANGE {
            get {
                return ResourceManager.GetString("RDAC_CP_VALUEOUTOFRANGE", resourceCulture);
            }
        }
        
        public static string RDAC_CP_WRITE_DIGITAL_VOTING_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_WRITE_DIGITAL_VOTING_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_WRITE_REPEATER_FAILED {
            get {
                return ResourceManager.GetString("RDAC_CP_WRITE_REPEATER_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_CP_WRONG_RETURN_VALUE_FROM_FLD {
            get {
                return ResourceManager.GetString("RDAC_CP_WRONG_RETURN_VALUE_FROM_FLD", resourceCulture);
            }
        }
        
        public static string RDAC_CP_WRONGDEVICEDATA {
            get {
                return ResourceManager.GetString("RDAC_CP_WRONGDEVICEDATA", resourceCulture);
            }
        }
        
        public static string RDAC_CP_WRONGINPACKXML {
            get {
                return ResourceManager.GetString("RDAC_CP_WRONGINPACKXML", resourceCulture);
            }
        }
        
        public static string RDAC_CP_XMLFILENOTFOUND {
            get {
                return ResourceManager.GetString("RDAC_CP_XMLFILENOTFOUND", resourceCulture);
            }
        }
        
        public static string RDAC_DV_WARN_MODIFIED {
            get {
                return ResourceManager.GetString("RDAC_DV_WARN_MODIFIED", resourceCulture);
            }
        }
        
        public static string RDAC_DV_WARN_WRITE_UPDATE_RATE {
            get {
                return ResourceManager.GetString("RDAC_DV_WARN_WRITE_UPDATE_RATE", resourceCulture);
            }
        }
        
        public static string RDAC_GENERICFAILURE {
            get {
                return ResourceManager.GetString("RDAC_GENERICFAILURE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_ALARM_STATUS_FAILED {
            get {
                return ResourceManager.GetString("RDAC_GUI_ALARM_STATUS_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_APPLICATION_FAILED {
            get {
                return ResourceManager.GetString("RDAC_GUI_APPLICATION_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_CONFIRM_DEL_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_CONFIRM_DEL_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_CONFIRM_DEL_LOG {
            get {
                return ResourceManager.GetString("RDAC_GUI_CONFIRM_DEL_LOG", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_CONFIRM_DEL_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_CONFIRM_DEL_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_CONFIRM_TEST_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_CONFIRM_TEST_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_CONTROL_CLICK_FAILED {
            get {
                return ResourceManager.GetString("RDAC_GUI_CONTROL_CLICK_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_CREATE_ALARM_FAILED {
            get {
                return ResourceManager.GetString("RDAC_GUI_CREATE_ALARM_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_CREATE_TABLE_FAILED {
            get {
                return ResourceManager.GetString("RDAC_GUI_CREATE_TABLE_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_DIAG_CLICK_FAILED {
            get {
                return ResourceManager.GetString("RDAC_GUI_DIAG_CLICK_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_DV_FAIL_CANNOT_FOUND_VOTER {
            get {
                return ResourceManager.GetString("RDAC_GUI_DV_FAIL_CANNOT_FOUND_VOTER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_DV_FAIL_WRITE {
            get {
                return ResourceManager.GetString("RDAC_GUI_DV_FAIL_WRITE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_ACCESS_REG {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_ACCESS_REG", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_ADD_DV_PEER {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_ADD_DV_PEER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_ADD_PEER {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_ADD_PEER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_ADD_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_ADD_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_CLEAE_DV_DATA {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_CLEAE_DV_DATA", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_CLEAR_LOG {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_CLEAR_LOG", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_CLOSE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_CLOSE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_CONVERT_TO_XMLDOC {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_CONVERT_TO_XMLDOC", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_DC_PEER_CHANGE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_DC_PEER_CHANGE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_DEL_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_DEL_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_GET_DATA {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_GET_DATA", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_GET_DV_DATA {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_GET_DV_DATA", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_GET_DV_ROW {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_GET_DV_ROW", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_GET_LOG {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_GET_LOG", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_GET_ROW {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_GET_ROW", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_GET_RSSI {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_GET_RSSI", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_GET_SPACE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_GET_SPACE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_HANDLE_ALARM {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_HANDLE_ALARM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_HANDLE_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_HANDLE_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_HANDLE_DISCONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_HANDLE_DISCONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_HANDLE_GATEWAY_STATUS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_HANDLE_GATEWAY_STATUS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_HANDLE_IP_PORT_CHANGED {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_HANDLE_IP_PORT_CHANGED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_HANDLE_MODE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_HANDLE_MODE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_HANDLE_STATE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_HANDLE_STATE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_HTML_ACCESS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_HTML_ACCESS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_INIT_ALARMS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_INIT_ALARMS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_INIT_COLUMNS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_INIT_COLUMNS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_ALARM {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_ALARM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_DATA {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_DATA", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_DV_DATA {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_DV_DATA", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_EMAIL_ADDRESS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_EMAIL_ADDRESS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_FROM_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_FROM_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_RESOURCE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_RESOURCE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_SMTP {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_SMTP", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_LOAD_STATE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_LOAD_STATE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_OPEN_CONTROLLER {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_OPEN_CONTROLLER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_PEER_CHANGE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_PEER_CHANGE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_PERFORM_LAYOUT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_PERFORM_LAYOUT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_READ_LOG {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_READ_LOG", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_RELOAD {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_RELOAD", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_RESET {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_RESET", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SAVE_LOG {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SAVE_LOG", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SAVE_SMTP {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SAVE_SMTP", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SAVE_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SAVE_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SELECTION {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SELECTION", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SEND_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SEND_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_SET_TAB_IMAGE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_SET_TAB_IMAGE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_CREATE_INS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_CREATE_INS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_ALARM {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_ALARM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_DISCONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_DISCONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_DV_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_DV_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_DV_DISCONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_DV_DISCONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_GATEWAY_CONNECT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_GATEWAY_CONNECT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_HANDLE_STATE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_HANDLE_STATE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_INIT {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_INIT", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_NOTIFY {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_NOTIFY", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_RETRIEVE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_RETRIEVE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_RETRIEVE_DV_DATA {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_RETRIEVE_DV_DATA", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_RETRY {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_RETRY", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_SET {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_SET", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_TO_SHOW {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_TO_SHOW", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_UPDATE_DV_PEER {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_UPDATE_DV_PEER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_UPDATE_PEER {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_UPDATE_PEER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_UPDATE_SYS {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_UPDATE_SYS", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAIL_WRITE {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAIL_WRITE", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAILED_MAP_CONTROL {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAILED_MAP_CONTROL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAILED_TOLOAD_RANGEXML {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAILED_TOLOAD_RANGEXML", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_FAILED_TOLOAD_VIEWXML {
            get {
                return ResourceManager.GetString("RDAC_GUI_FAILED_TOLOAD_VIEWXML", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_GET_ALARM_FAILED {
            get {
                return ResourceManager.GetString("RDAC_GUI_GET_ALARM_FAILED", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_ALARM_LIST {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_ALARM_LIST", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_ALARM_PARAM {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_ALARM_PARAM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_CONTROLLER {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_CONTROLLER", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_DIAG_PARAM {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_DIAG_PARAM", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_EMAIL", resourceCulture);
            }
        }
        
        public static string RDAC_GUI_INVALID_FROM_EMAIL {
            get {
                return ResourceManager.GetString("RDAC_GUI_INVALID_FROM_EMAIL", resourceCulture);
            }
        }
    }
}
