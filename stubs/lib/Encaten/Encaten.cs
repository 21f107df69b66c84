// Stand-in for the Encaten COM component (encrypted upgrade packages) and its wrapper contract.
// No COM here: a package is read as a plain, unencrypted file.
using System.IO;

namespace Encaten
{
    public interface IEncateWrapper
    {
        void extractCurrentFileToFile(string filePath);
        int openAndGetFilePackage(string upgradeFilePath, string cstrEncUuid, out string fileContent);
        void getFilePackageEncryptionStatus(out bool encrypted);
    }
}

namespace EncatenComponent
{
    /// <summary>
    /// The component's work, shared by the 32- and 64-bit coclasses: open a package file, report
    /// it unencrypted, copy it out. Methods return 0 on success like the native component.
    /// </summary>
    public abstract class EncatenPackage
    {
        private string _packagePath;

        public int openAndGetFilePackage(string bstrFilePackagePath, string bstrPassword, out string bstrFileContentsData)
        {
            _packagePath = bstrFilePackagePath;
            bstrFileContentsData = File.ReadAllText(bstrFilePackagePath);
            return 0;
        }

        public int getFilePackageEncryptionStatus(out bool bFilePackageEncryptionEnabled)
        {
            bFilePackageEncryptionEnabled = false;
            return 0;
        }

        public int extractCurrentFileToFile(string bstrFilePathDestination)
        {
            File.Copy(_packagePath, bstrFilePathDestination, true);
            return 0;
        }
    }
}

namespace EncatenComponent.Interop32
{
    public class Encaten : EncatenPackage
    {
    }
}

namespace EncatenComponent.Interop64
{
    public class Encaten : EncatenPackage
    {
    }
}
