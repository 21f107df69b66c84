namespace Pritatro.Common.JPDP_Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the texts of RMDeviceMontior.resx, as the resource designer generates it.
    /// </summary>
    public class RMDeviceMontior
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Pritatro.Common.JPDP_Resources.RMDeviceMontior", typeof(RMDeviceMontior).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string AccessDeny
        {
            get { return ResourceManager.GetString("AccessDeny", resourceCulture); }
        }

        public static string AstroMultiConnectionsEnabled
        {
            get { return ResourceManager.GetString("AstroMultiConnectionsEnabled", resourceCulture); }
        }

        public static string ConfigFileNotFound
        {
            get { return ResourceManager.GetString("ConfigFileNotFound", resourceCulture); }
        }

        public static string ConnectDPServiceFailed
        {
            get { return ResourceManager.GetString("ConnectDPServiceFailed", resourceCulture); }
        }

        public static string ConnectJPServiceFailed
        {
            get { return ResourceManager.GetString("ConnectJPServiceFailed", resourceCulture); }
        }

        public static string Connecting
        {
            get { return ResourceManager.GetString("Connecting", resourceCulture); }
        }

        public static string ConnectionInfoFail
        {
            get { return ResourceManager.GetString("ConnectionInfoFail", resourceCulture); }
        }

        public static string ConnectionInfoSuccess
        {
            get { return ResourceManager.GetString("ConnectionInfoSuccess", resourceCulture); }
        }

        public static string ConnectionSuccessful
        {
            get { return ResourceManager.GetString("ConnectionSuccessful", resourceCulture); }
        }

        public static string DeviceIDInvalidWarning
        {
            get { return ResourceManager.GetString("DeviceIDInvalidWarning", resourceCulture); }
        }

        public static string DigitTip
        {
            get { return ResourceManager.GetString("DigitTip", resourceCulture); }
        }

        public static string FailedConnectGDG
        {
            get { return ResourceManager.GetString("FailedConnectGDG", resourceCulture); }
        }

        public static string FailedConnectPM
        {
            get { return ResourceManager.GetString("FailedConnectPM", resourceCulture); }
        }

        public static string FailedConnectPN
        {
            get { return ResourceManager.GetString("FailedConnectPN", resourceCulture); }
        }

        public static string FailedGetGroups
        {
            get { return ResourceManager.GetString("FailedGetGroups", resourceCulture); }
        }

        public static string FailedToConnectToRMServer
        {
            get { return ResourceManager.GetString("FailedToConnectToRMServer", resourceCulture); }
        }

        public static string GetingGroups
        {
            get { return ResourceManager.GetString("GetingGroups", resourceCulture); }
        }

        public static string InvalidAddress
        {
            get { return ResourceManager.GetString("InvalidAddress", resourceCulture); }
        }

        public static string LanguageSettingChanged
        {
            get { return ResourceManager.GetString("LanguageSettingChanged", resourceCulture); }
        }

        public static string Loading_SplashVersion
        {
            get { return ResourceManager.GetString("Loading_SplashVersion", resourceCulture); }
        }

        public static string Loading_StartDPMonitor
        {
            get { return ResourceManager.GetString("Loading_StartDPMonitor", resourceCulture); }
        }

        public static string Loading_StartJPConfig
        {
            get { return ResourceManager.GetString("Loading_StartJPConfig", resourceCulture); }
        }

        public static string LowMemoryWarning
        {
            get { return ResourceManager.GetString("LowMemoryWarning", resourceCulture); }
        }

        public static string MessageCaption
        {
            get { return ResourceManager.GetString("MessageCaption", resourceCulture); }
        }

        public static string NONE
        {
            get { return ResourceManager.GetString("NONE", resourceCulture); }
        }

        public static string NoConnectionsEnabled
        {
            get { return ResourceManager.GetString("NoConnectionsEnabled", resourceCulture); }
        }

        public static string NotFindRMDeviceProgrammerService
        {
            get { return ResourceManager.GetString("NotFindRMDeviceProgrammerService", resourceCulture); }
        }

        public static string NotFindRMJobRMJobProcessorService
        {
            get { return ResourceManager.GetString("NotFindRMJobRMJobProcessorService", resourceCulture); }
        }

        public static string OffP_Downloaded
        {
            get { return ResourceManager.GetString("OffP_Downloaded", resourceCulture); }
        }

        public static string OffP_ExistsOldJobHasBeenRemoved
        {
            get { return ResourceManager.GetString("OffP_ExistsOldJobHasBeenRemoved", resourceCulture); }
        }

        public static string OffP_FailedToCancel_JobStarted
        {
            get { return ResourceManager.GetString("OffP_FailedToCancel_JobStarted", resourceCulture); }
        }

        public static string OffP_FailedToCancel_NoDownloadedJob
        {
            get { return ResourceManager.GetString("OffP_FailedToCancel_NoDownloadedJob", resourceCulture); }
        }

        public static string OffP_FailedToDownload
        {
            get { return ResourceManager.GetString("OffP_FailedToDownload", resourceCulture); }
        }

        public static string OffP_FailedToDownload_ExistsOldJob
        {
            get { return ResourceManager.GetString("OffP_FailedToDownload_ExistsOldJob", resourceCulture); }
        }

        public static string OffP_IsNotConnectingWithRMServer
        {
            get { return ResourceManager.GetString("OffP_IsNotConnectingWithRMServer", resourceCulture); }
        }

        public static string OffP_Msg_ConnectionTypeShallbeWiredOnlyIfHasPendingOffJob
        {
            get { return ResourceManager.GetString("OffP_Msg_ConnectionTypeShallbeWiredOnlyIfHasPendingOffJob", resourceCulture); }
        }

        public static string OffP_Status_JobRunning
        {
            get { return ResourceManager.GetString("OffP_Status_JobRunning", resourceCulture); }
        }

        public static string OfflineModeActive
        {
            get { return ResourceManager.GetString("OfflineModeActive", resourceCulture); }
        }

        public static string OfflineMode_JobRunning
        {
            get { return ResourceManager.GetString("OfflineMode_JobRunning", resourceCulture); }
        }

        public static string OfflineMode_SwitchWarning
        {
            get { return ResourceManager.GetString("OfflineMode_SwitchWarning", resourceCulture); }
        }

        public static string RestartConfirmMsg
        {
            get { return ResourceManager.GetString("RestartConfirmMsg", resourceCulture); }
        }

        public static string RestartCruncherServiceTimeOut
        {
            get { return ResourceManager.GetString("RestartCruncherServiceTimeOut", resourceCulture); }
        }

        public static string RestartProxyServiceTimeOut
        {
            get { return ResourceManager.GetString("RestartProxyServiceTimeOut", resourceCulture); }
        }

        public static string RestartServiceSuccess
        {
            get { return ResourceManager.GetString("RestartServiceSuccess", resourceCulture); }
        }

        public static string SuccessGetGroup
        {
            get { return ResourceManager.GetString("SuccessGetGroup", resourceCulture); }
        }

        public static string Successful
        {
            get { return ResourceManager.GetString("Successful", resourceCulture); }
        }

        public static string SuggestionMessage
        {
            get { return ResourceManager.GetString("SuggestionMessage", resourceCulture); }
        }

        public static string TESTCONNECTION_SERVER_CLIENT_VERSION_INCOMPATIBLE
        {
            get { return ResourceManager.GetString("TESTCONNECTION_SERVER_CLIENT_VERSION_INCOMPATIBLE", resourceCulture); }
        }

        public static string TestConnection
        {
            get { return ResourceManager.GetString("TestConnection", resourceCulture); }
        }

        public static string UnKownError
        {
            get { return ResourceManager.GetString("UnKownError", resourceCulture); }
        }

        public static string WarningTitle
        {
            get { return ResourceManager.GetString("WarningTitle", resourceCulture); }
        }
    }
}
