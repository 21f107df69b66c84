/*
 * Bitmask helpers over connection-method flags: each test ANDs two masks and returns true when the
 * result is positive. IsConnectionTypeSupported checks against
 * AppConfiguration.Instance.ConnectionMethods.
 */
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace Pritatro.Common.CommonConfigFiles
{
    public static class ConfigUtilities
    {
        public static bool IsConnectionTypeSupported(ConnectionMethod connMethod)
        {
            if ((AppConfiguration.Instance.ConnectionMethods & (int)connMethod) > 0)
            {
                return true;
            }
            return  false;
        }

        //connMethod means the value 0x10, 0x20 0x40, 0x80
        //jobConnMethods comes from job, which is the coming value after to server mapping
        public static bool IsConnTypeCompatibleWithJob(ConnectionMethod connMethod, int jobConnMethods)
        {
            // A job carrying the plain XCMP flag also accepts the tunnel and TCP/IP XCMP flags,
            // reversing AppConfiguration.ToServerConnectionMethod; a job mask of 0 matches
            // nothing.
            if ((jobConnMethods & (int)ConnectionMethod.XCMP) > 0)
            {
                jobConnMethods = jobConnMethods | (int)ConnectionMethod.XCMP_TUNNEL | (int)ConnectionMethod.XCMP_TCPIP;
            }
            if (((int)connMethod & jobConnMethods) > 0)
            {
                return true;
            }

            return false;
        }

        public static bool IsConnTypeComptible(int srcMethods, int tarMethods)
        {
            if ((srcMethods & tarMethods) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ORs the flag into the caller's mask through the ref parameter; enabling a flag already
        /// set leaves the mask unchanged.
        /// </summary>
        public static void EnableConnectionMethod(ConnectionMethod connMethod, ref int connMethods)
        {
            connMethods |= (int)connMethod;
        }
    }
}
