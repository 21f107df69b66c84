/*
 * Passes each IEncateWrapper call straight through to an EncatenComponent.Interop64.Encaten
 * object, handing back its out values and, for openAndGetFilePackage, its int result.
 */
namespace Encaten
{
    class Encaten64Wrapper : IEncateWrapper
    {
        /// <summary>
        /// One component instance per wrapper, so every call on a given wrapper reaches the same
        /// object.
        /// </summary>
        private readonly EncatenComponent.Interop64.Encaten _encaten64 = new EncatenComponent.Interop64.Encaten();

        public void extractCurrentFileToFile(string filePath)
        {
            _encaten64.extractCurrentFileToFile(filePath);
        }

        public int openAndGetFilePackage(string upgradeFilePath, string cstrEncUuid, out string fileContent)
        {
            return _encaten64.openAndGetFilePackage(upgradeFilePath, cstrEncUuid, out fileContent);
        }

        public void getFilePackageEncryptionStatus(out bool encrypted)
        {
            _encaten64.getFilePackageEncryptionStatus(out encrypted);
        }
    }
}
