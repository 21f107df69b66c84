// Stand-in for the certificate loader of the TLS manager component (SSLMangrComp).
using System.Security.Cryptography.X509Certificates;

namespace SSLMangrComp
{
    public static class CertificateLoader
    {
        public static X509Certificate2 LoadPfxCertificate(byte[] rawData, string passPhrase)
        {
            return new X509Certificate2(rawData, passPhrase);
        }

        public static X509Certificate2 LoadCertificate(byte[] rawData)
        {
            return new X509Certificate2(rawData);
        }
    }
}
