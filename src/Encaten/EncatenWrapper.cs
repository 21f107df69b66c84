/*
 * Gives the same pass-through as Encaten64Wrapper but over the Interop32 Encaten component, so the
 * two are interchangeable behind IEncateWrapper.
 */
namespace Encaten
{
    class EncatenWrapper : IEncateWrapper
    {
        /// <summary>
        /// Built once per wrapper; all three methods call this same object.
        /// </summary>
        private readonly EncatenComponent.Interop32.Encaten _encaten = new EncatenComponent.Interop32.Encaten();

        public void extractCurrentFileToFile(string filePath)
        {
            _encaten.extractCurrentFileToFile(filePath);
        }

        public int openAndGetFilePackage(string upgradeFilePath, string cstrEncUuid, out string fileContent)
        {
            return _encaten.openAndGetFilePackage(upgradeFilePath, cstrEncUuid, out fileContent);
        }

        public void getFilePackageEncryptionStatus(out bool encrypted)
        {
            _encaten.getFilePackageEncryptionStatus(out encrypted);
        }
    }
}
