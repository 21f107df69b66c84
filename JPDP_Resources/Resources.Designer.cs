namespace Pritatro.CommonCPS.ResourceRepository
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the texts of Resources.resx, as the resource designer generates it.
    /// </summary>
    public class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Pritatro.CommonCPS.ResourceRepository.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string AmbiguousCertificatesFound
        {
            get { return ResourceManager.GetString("AmbiguousCertificatesFound", resourceCulture); }
        }

        public static string ConfiguredCertificateTypeNotFound
        {
            get { return ResourceManager.GetString("ConfiguredCertificateTypeNotFound", resourceCulture); }
        }

        public static string Copyright_XXXX
        {
            get { return ResourceManager.GetString("Copyright_XXXX", resourceCulture); }
        }

        public static string DP_Failed_To_Read_Device_Info
        {
            get { return ResourceManager.GetString("DP_Failed_To_Read_Device_Info", resourceCulture); }
        }

        public static string GDG_Did_Not_Respond
        {
            get { return ResourceManager.GetString("GDG_Did_Not_Respond", resourceCulture); }
        }

        public static string GDG_HttpResponse_Error_Info
        {
            get { return ResourceManager.GetString("GDG_HttpResponse_Error_Info", resourceCulture); }
        }

        public static string GDG_ReplyContentMismatch
        {
            get { return ResourceManager.GetString("GDG_ReplyContentMismatch", resourceCulture); }
        }

        public static string GDG_ReplyErrorJobNotPending
        {
            get { return ResourceManager.GetString("GDG_ReplyErrorJobNotPending", resourceCulture); }
        }

        public static string GDG_RequestReponse_Error
        {
            get { return ResourceManager.GetString("GDG_RequestReponse_Error", resourceCulture); }
        }

        public static string InvalidAppConfigCertificatesSection
        {
            get { return ResourceManager.GetString("InvalidAppConfigCertificatesSection", resourceCulture); }
        }

        public static string RMC_CommunicationServerCommunicationError
        {
            get { return ResourceManager.GetString("RMC_CommunicationServerCommunicationError", resourceCulture); }
        }

        public static string ResetPassword_Failed_With_Message
        {
            get { return ResourceManager.GetString("ResetPassword_Failed_With_Message", resourceCulture); }
        }

        public static string ResetPassword_Failed_Without_Message
        {
            get { return ResourceManager.GetString("ResetPassword_Failed_Without_Message", resourceCulture); }
        }

        public static string UpdateDevice_Astro_InvalidFlashData
        {
            get { return ResourceManager.GetString("UpdateDevice_Astro_InvalidFlashData", resourceCulture); }
        }
    }
}
