/*
 * Mirrors the Interop32 IEncaten member for member, with the same DispIds and BSTR marshaling, but
 * under a different GUID, so it binds to a separate COM interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EncatenComponent.Interop64
{
    [ComImport]
    [Guid("02321A07-85C9-11D5-A38C-0060B0FB015A")]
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
        /// The contents string arrives as a BSTR that the marshaler turns into a managed string; a
        /// failing HRESULT surfaces as a COMException.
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
