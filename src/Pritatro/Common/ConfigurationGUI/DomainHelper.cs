/*
 * Reports whether the local computer is joined to a domain by calling NetGetJoinInformation
 * through NativeMethods, and throws when that query fails.
 */
using System;
using Pritatro.Common.ConfigurationGUI.Logic.WpfExtensions;

namespace Pritatro.Common.ConfigurationGUI
{
    public class DomainHelper
    {
        public static bool IsInDomain()
        {
            NativeMethods.NetJoinStatus status;

            IntPtr ptrDomain;
            int result = NativeMethods.NetGetJoinInformation(null, out ptrDomain, out status);
            // The buffer is freed before the result is checked, so it is released on the throwing
            // path too.
            if (ptrDomain != IntPtr.Zero)
            {
                NativeMethods.NetApiBufferFree(ptrDomain);
            }

            // A result of zero means success. A workgroup or an unjoined machine then returns
            // false, and any other result throws.
            if (result == 0)
            {
                return status == NativeMethods.NetJoinStatus.NetSetupDomainName;
            }

            throw new Exception("Domain Info Get Failed");
        }
    }
}
