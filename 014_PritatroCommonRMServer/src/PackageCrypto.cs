using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// Encryption of the cached server files: AES-256-CBC keyed by the file id, with a random IV
    /// written before the cipher text.
    /// </summary>
    public class PackageCrypto
    {
        public static PackageCrypto Instance { get; } = new PackageCrypto();

        public Stream CreateEncryptStream(string id, Stream inner)
        {
            using (var aes = CreateAes(id))
            {
                aes.GenerateIV();
                inner.Write(aes.IV, 0, aes.IV.Length);
                return new CryptoStream(inner, aes.CreateEncryptor(), CryptoStreamMode.Write);
            }
        }

        public Stream CreateDecryptStream(string id, Stream inner)
        {
            using (var aes = CreateAes(id))
            {
                var iv = new byte[aes.BlockSize / 8];
                if (inner.Read(iv, 0, iv.Length) != iv.Length)
                {
                    throw new InvalidDataException("Cached file " + id + " is truncated.");
                }
                aes.IV = iv;
                return new CryptoStream(inner, aes.CreateDecryptor(), CryptoStreamMode.Read);
            }
        }

        private static Aes CreateAes(string id)
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(Configuration.CrytoKey + id.ToLowerInvariant()));
            }
            return aes;
        }
    }
}
