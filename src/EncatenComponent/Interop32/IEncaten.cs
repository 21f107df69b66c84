/*
 * Declares the COM interface, fixed by its GUID, through which the runtime reaches the Interop32
 * component; InternalCall means the runtime supplies each body. TypeIdentifier allows type
 * equivalence with the same embedded interop type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EncatenComponent.Interop32
{
    [ComImport]
    [Guid("F4A4A6BF-9516-4F24-8E5A-E2DA63EDB8E6")]
    [TypeIdentifier]
    public interface IEncaten
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int extractCurrentFileToFile(
            [In, MarshalAs(UnmanagedType.BStr)] string bstrFilePathDestination
        );

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        int getFilePackageEncryptionStatus(out bool bFilePackageEncryptionEnabled);

        /// <summary>
        /// Without PreserveSig, a failing HRESULT is raised as a COMException and the int is the
        /// method's retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(50)]
        int openAndGetFilePackage(
            [MarshalAs(UnmanagedType.BStr)] string bstrFilePackagePath,
            [MarshalAs(UnmanagedType.BStr)] string bstrPassword,
            [MarshalAs(UnmanagedType.BStr)] out string bstrFileContentsData
        );
    }
}
