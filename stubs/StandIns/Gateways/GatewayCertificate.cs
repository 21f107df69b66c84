// Stand-in for the TLS identity of the gateways (GDG, PM): a self-signed certificate for
// CN=localhost (also 127.0.0.1), made for these stand-ins only, valid until 2046. Mono's HttpListener
// takes the certificate of an https port from <ApplicationData>/.mono/httplistener/<port>.cer and
// .pvk; the program's HttpClient (Mono's btls) trusts it once it is in the user's trust store
// <ApplicationData>/.mono/new-certs/Trust/<subject hash>.0. Both are written by Install.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace StandIns
{
    internal static class GatewayCertificate
    {
        /// <summary>
        /// OpenSSL subject hash of the certificate (the name of its file in the btls trust store).
        /// </summary>
        private const string SubjectHash = "65a7f574";

        private static readonly string Pfx =
            "MIIJmQIBAzCCCV8GCSqGSIb3DQEHAaCCCVAEgglMMIIJSDCCA/8GCSqGSIb3DQEHBqCCA/AwggPsAgEAMIID5QYJKoZIhvcNAQcB" +
            "MBwGCiqGSIb3DQEMAQMwDgQIN+mzweofRzkCAggAgIIDuDZaAi5A3ebuCv3L7Q4mE7WrQxlJTq/DwsKxebhKNZegW28MCnMsFKJB" +
            "2RmHeTyWR0fOCJCxTyH/liXuyC/zguphSAWayMqTVZQd/PbeiI+fQjRu380gPIAmuzrrhCi1CVPP7Dn1BPmJcBZZkRCLPtMlOevH" +
            "/ot5L9oYYuwGhTB5L+zkxHePjObqZ08H5RdfADBoMh5rf9Gd/tow7eEN4jTqi+JR7G46YeChz2RCKT3GAR0qMwKWGDb95g3B0Eft" +
            "2nBaC0xURZ0WtcZGPqHlKWoQF/7vKXsXtsNgyPdQLSixBy3UYRAtxxturovCbIV1SCqbPu6lnHBbYK8RYxoAEyc3xNKg+Mh85e3l" +
            "TUXNIjX40ttz0kycdzcQpOHaTHECalBVt9BGVDunqlVD4zWTEMcp0cBw1mHP7ugPvXneGB+OSKs//ft7AVi8Ledqf7oiH13qIfIJ" +
            "oXGE07EpcyQzfXE0eFix4W3/C1IPKe16Lck+OvlK8GzF82QnK1D8dfrxG2dQHWnaLlBg758Uki29gjEBZMYJtxHXwTH5SboAIV9G" +
            "UIeiwSzQAktle52ijfyx6lLc4XELzkOt6PfWLx9AgwAkzVYIzCZmHepNDQ60z05ZO8gbKDaueFUcga80j4kx+BTZ3NxvapAjKxlJ" +
            "ZXuuqYwb7tMjA+GQbfJ6U2kO+DUIiHs+Zd/32TID4L1E8ELuE8OsGXoWgGyZpHdLeqZNyqtbewuI5ctZN8PwswIUg/YAgaIG2LZr" +
            "kJhQnzMRrlZKoJFi/rMvZCpS243R9H1tNjIGiQptrOEbnWpxqFNM0oMht42WDuY8dmlTEIJsmCRcdKGReR/5lMP4EoEOGXaY9xOY" +
            "PpEuzgP+ru5+1tVqju+bnAi01IAUt48+yzP97kKzchf9tOAmHTZxJcx7dZFDWR8sBR2LY0NWI/mxa4M+H5DzrDmhc6wgdYPdmvv8" +
            "LrzxLdqKj4b0hdoiLqNp4C558ZchC9SlhgXoKAfvtQaEC4+T8SJd0KUaw0GgcGlK0YjbHvdMGMAaAmA8jpdOGHBxK2kb4uEhCPkJ" +
            "6dQlfql+doA/AIu+H/Mhrv7QWePVwQguQX5QAYZb2j5ZfsRastEc+BQ8lKAr1E01k7VGQeHUAbT+k63sLUm8xodu+Eo3LtaZtD9u" +
            "6B8bdXrYPrqfx0wntdHb0cM9MVo5WUzE50wSlrMHW0pEAlSXENhOGjcQxyrXJJMyjGjZyfLQa2C/zaMAIIPsxYaDpEnQ+9EkfaJ9" +
            "egl2eZATLMIvKbQwggVBBgkqhkiG9w0BBwGgggUyBIIFLjCCBSowggUmBgsqhkiG9w0BDAoBAqCCBO4wggTqMBwGCiqGSIb3DQEM" +
            "AQMwDgQIjp7s3Z+fPbUCAggABIIEyKyA9FuFz7KP3HkcFD9WA8CKmFCNgdT+lDZdTCm54VGAhewJEXqY1Qq9Rn6yYs7lvPlSKS4o" +
            "WLyNp2dpfReqN3rL+/Okr7h9ZDwqYAidFrZwLCuc+7KsXU8sjtN4WRXIK6dwk6z7z9Scv2VyLUiVehnT6LUqtp6vnA9FvOaZcTYl" +
            "EHN8SkvTPojnk7yXu4dB/ZaJrZiPCc+C5RXRZ/4lzKvzOCYym4kCYfD6KNX9JxH1on4ZeolxcOuAnrqWSOaBM7u592s80gXx0vH+" +
            "ZdZMwKx/+TJhWs2vl0W1rSQqAMNftkWsgNydZZwAk6ax7hZW6J0+54sZNrIkh/JxIsa4F5FUYU2+tM7I/An58/6UEAhgOr1aLxoV" +
            "M4w4g/mE6BulMmDf+dYl+/IxlvGgMOn7Y5r4NuE1qWs3BxxWA3xHb2pBK9NxYzz+dzqM8wR/s1X98XrMaUMQb2iQcvpdrFKHI0cu" +
            "wFvlAfm6cnTrztQhVSj+a2ESFH0nyK7WqaRiBUMcjEt8GJ1yT0y79XvJF7R7cZ8xVT54L7aijQlOklE/8VrvaWglw4d8j+afTg3X" +
            "L+pf+jK3ah7vbG4rHTUV84Om0SqLg/8r7uUCw4ZoervZ9DwZmw7MlaoQ68/7Wk58/2xO4ob+978l8gYVf99xeBoTKBTg0YrdCxl9" +
            "8cRbNx5F+8jUU1n7xBL0uDVAKo0Lq0HpdSVMmD2MKIefdb/aVx6JDfl+qhYVHJocsD0zEMtpz7v+/aWiWCyK3NzTpvz0oxaBuMIV" +
            "DViYxfeEYwNMSXvPldZyS5TmkoY91063VfInuKqAxCxFN6gh362WjWVDab3HaDO3kHW4NvbxQ47QH1dh541uD/7kTvkzs6s9EarW" +
            "6iDwoACS9XjIz7EYhDnzz1THV6HTyAJuhqu5VCV5kqr9oFXGtbBvjJwnvsCTVQ2SbbtNvLVKSYfvxnxAQ3NzmaHUsQj5GliyNRpx" +
            "J0Tvfd/i1taQ2Uc+PJXqWxNodxHWsfBM24ctMtiY2LeGzWXpBJhgpK2+mUodXGpRDIuzXlvVVwbgZmzHUeoJIp2IBtGZ+xqsJ3Yb" +
            "mTnjSK16/gZJprLfzOGUXgoB4xkORbj6zFBXkpXA9B8LrvbvrnZuASkKDef6y4Lu3wiOuLK2vKn25scYTgF0sHncM2i/QOXlCmVo" +
            "WeXzt2eDG5jjVhVXC5CDkcj/6A0u2KXSt9G7I2pJEOUxSLAIU5I6PlFaTRecchVnd3EsFn5BG44m+COc6PEUK3JoH+0yqiNqsqIW" +
            "I2L2iKDnXRS6DHrOfEr2+Rg06llu1I/nRmfZquGsUv5q7+jxxvauP0ar0UYhgXEusnC8OHtOAW6DS7ctMhVUKAWlPS7/tpTMk1aa" +
            "HjMI7O7IrTsnv4PVhr1YVIakAam0YHV4ylXYw/84584Yj46GElCIt/MtC8n+2KTap8UmrLFGWqjSrYxNjcvh7e/EBbTkouz0+zZM" +
            "ZdBFqz28A5DstTYa8gJxbdoCPlxVC6z4Hl8vWaCOCbrG08EsOavUZcOkT2EbUaiZQtqsv00pupDYptnyDSTkYsno4TC5VgyzfV5y" +
            "iNwbdLAiPS/WN+0d6WI5Bp4NGwRer5pCuMRocNdEGu3rcOLrtPWX731Gv9V+lTElMCMGCSqGSIb3DQEJFTEWBBSJ6r/nehxglnUb" +
            "uLvqsP+rX6fjvDAxMCEwCQYFKw4DAhoFAAQU8ISd+DRpaokR0iWA8Z0mlo/1ECwECGG71g+jmm1EAgIIAA==";

        public static string MonoFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono");

        /// <summary>
        /// Gives the https ports this certificate and makes it trusted for the current user.
        /// </summary>
        public static void Install(params int[] httpsPorts)
        {
            var cert = new X509Certificate2(Convert.FromBase64String(Pfx), "", X509KeyStorageFlags.Exportable);
            string listenerFolder = Path.Combine(MonoFolder, "httplistener");
            Directory.CreateDirectory(listenerFolder);
            byte[] der = cert.Export(X509ContentType.Cert);
            byte[] pvk = Pvk((RSA)cert.PrivateKey);
            foreach (int port in httpsPorts)
            {
                File.WriteAllBytes(Path.Combine(listenerFolder, port + ".cer"), der);
                File.WriteAllBytes(Path.Combine(listenerFolder, port + ".pvk"), pvk);
            }
            string trustFolder = Path.Combine(MonoFolder, "new-certs", "Trust");
            Directory.CreateDirectory(trustFolder);
            File.WriteAllText(Path.Combine(trustFolder, SubjectHash + ".0"),
                "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(der, Base64FormattingOptions.InsertLineBreaks).Replace("\r\n", "\n") +
                "\n-----END CERTIFICATE-----\n", Encoding.ASCII);
        }

        /// <summary>
        /// The private key as an unencrypted PVK file (header, then the CSP private key blob).
        /// </summary>
        private static byte[] Pvk(RSA key)
        {
            var csp = new RSACryptoServiceProvider();
            csp.ImportParameters(key.ExportParameters(true));
            byte[] blob = csp.ExportCspBlob(true);
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(0xb0b5f11eu); // magic
                writer.Write(0u);          // reserved
                writer.Write(1u);          // key type: exchange
                writer.Write(0u);          // not encrypted
                writer.Write(0u);          // salt length
                writer.Write((uint)blob.Length);
                writer.Write(blob);
                writer.Flush();
                return stream.ToArray();
            }
        }
    }
}
