/*
 * Holds the text written into the OneTimePassword setting after switching to certificate
 * authentication.
 */
namespace Pritatro.Common.CommonConfigFiles
{
    public static class ConfigUI_ConstString
    {
        public const string REGISTERED = "REGISTERED";
    }
}
