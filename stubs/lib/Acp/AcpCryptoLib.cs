// Stand-in for the outside libraries AcpCryptoLib (AcpXMLEncryptDecrypt) and the language-pack
// converter LPLPKBBFConverter, written from their caller ASTROWirelessJobExecutor.cs. The files
// here are not encrypted: the XML is loaded as it is, and the language pack is copied to a .bbf path.
using System;
using System.IO;
using System.Xml;

namespace AcpCryptoLib
{
    public class AcpXMLEncryptDecrypt
    {
        public XmlDocument DecryptXMLFile(string path)
        {
            var document = new XmlDocument();
            document.Load(path);
            return document;
        }
    }

    public class LPLPKBBFConverter
    {
        /// <summary>Copies the .lpk file beside itself as .bbf and returns the .bbf path.</summary>
        public string ConvertLpkToBbf(string lpkPath)
        {
            string bbfPath = Path.ChangeExtension(lpkPath, ".bbf");
            if (!string.Equals(bbfPath, lpkPath, StringComparison.OrdinalIgnoreCase))
            {
                File.Copy(lpkPath, bbfPath, true);
            }
            return bbfPath;
        }
    }
}
