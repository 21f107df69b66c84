/*
 * Wraps a stream so that cached server files are encrypted on write and decrypted on read. Each
 * file's key is derived from its id, so a file must be read back under the same id it was written
 * with.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Pritatro.DPCommon.CommonUtility;

namespace Pritatro.Common.RMServer
{
    /// <summary>
    /// Encryption of the cached server files: AES-256-CBC (DPCommon Crypt) keyed by the file id.
    /// </summary>
    public class PackageCrypto
    {
        public static PackageCrypto Instance { get; } = new PackageCrypto();

        public Stream CreateEncryptStream(string id, Stream inner)
        {
            return Crypt.EncryptStream(inner, KeyOf(id));
        }

        public Stream CreateDecryptStream(string id, Stream inner)
        {
            return Crypt.DecryptStream(inner, KeyOf(id));
        }

        private static byte[] KeyOf(string id)
        {
            using (var sha = SHA256.Create())
            {
                // The key is the SHA-256 hash, 32 bytes, of the configured key text followed by
                // the lowercased id; ids that differ only in case therefore share a key.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(Configuration.CrytoKey + id.ToLowerInvariant()));
            }
        }
    }
}
