/*
 * Saves objects to files and reads them back in two ways: Json.NET text encrypted with one fixed
 * key, or plain data-contract XML. Crypt does the AES work for both SerializationHelper and
 * EnDecryptHelper, and each output it makes is a random 16-byte IV followed by the cipher text.
 * EnDecryptHelper mirrors a whole folder tree, passing every file through Crypt with a key hashed
 * from the job uuid, so a file written by one helper cannot be read with the other's key.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Pritatro.DPCommon.CommonUtility
{
    /// <summary>
    /// Files of the program: encrypted work items and offline jobs (Json.NET with type names,
    /// AES-encrypted) and data-contract files of the job processor.
    /// </summary>
    public static class SerializationHelper
    {
        /// <summary>
        /// SHA-256 of a fixed string gives the 32 bytes AES-256 needs, and every encrypted work
        /// item file shares this key.
        /// </summary>
        private static readonly byte[] FileKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Pritatro.DPCommon.SerializationHelper"));

        /// <summary>
        /// With Auto, a $type name is written wherever the runtime type differs from the declared
        /// one; reference loops are dropped instead of throwing, so a cyclic graph comes back
        /// without its back-references.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        public static void ObjectToEncryptedFile(object obj, string path)
        {
            // Declaring the root as object makes Auto write the root's $type, which lets
            // EncryptedFileToObject rebuild the concrete class.
            byte[] plain = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(obj, typeof(object), JsonSettings));
            File.WriteAllBytes(path, Crypt.Encrypt(plain, FileKey));
        }

        public static T EncryptedFileToObject<T>(string path)
        {
            byte[] plain = Crypt.Decrypt(File.ReadAllBytes(path), FileKey);
            // The concrete type comes from $type in the file, not from T; if it is not a T, the
            // cast throws InvalidCastException.
            return (T)JsonConvert.DeserializeObject(Encoding.UTF8.GetString(plain), typeof(object), JsonSettings);
        }

        /// <summary>
        /// Leaves the file writable for the program (no read-only or hidden attribute); a missing
        /// file is left alone.
        /// </summary>
        public static void SetFilePermission(string path)
        {
            if (File.Exists(path))
            {
                File.SetAttributes(path, FileAttributes.Normal);
            }
        }

        public static void DataContract_SerializeToFile(object obj, string path)
        {
            // File.Create truncates an existing file first, so a failing WriteObject leaves it
            // empty or partial.
            using (var stream = File.Create(path))
            {
                // The runtime type sets the root element, so reading back needs a T whose contract
                // matches it.
                new DataContractSerializer(obj.GetType()).WriteObject(stream, obj);
            }
        }

        public static T DataContract_DeserializeFromFile<T>(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        public static void DataContract_Serialize(string path, object obj)
        {
            DataContract_SerializeToFile(obj, path);
        }

        public static T DataContract_DeSerialize<T>(string path)
        {
            return DataContract_DeserializeFromFile<T>(path);
        }
    }

    /// <summary>
    /// AES-256-CBC with a random IV written before the cipher text.
    /// </summary>
    internal static class Crypt
    {
        internal static Stream EncryptStream(Stream inner, byte[] key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                // The IV is written unencrypted before the CryptoStream exists, so it leads the
                // cipher text, and DecryptStream reads it back from the same place.
                inner.Write(aes.IV, 0, aes.IV.Length);
                return new CryptoStream(inner, aes.CreateEncryptor(), CryptoStreamMode.Write);
            }
        }

        internal static Stream DecryptStream(Stream inner, byte[] key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                // AES has a 128-bit block, so the first 16 bytes are taken as the IV and shorter
                // data is rejected.
                var iv = new byte[aes.BlockSize / 8];
                if (inner.Read(iv, 0, iv.Length) != iv.Length)
                {
                    throw new InvalidDataException("The encrypted data is truncated.");
                }
                aes.IV = iv;
                return new CryptoStream(inner, aes.CreateDecryptor(), CryptoStreamMode.Read);
            }
        }

        internal static byte[] Encrypt(byte[] plain, byte[] key)
        {
            using (var output = new MemoryStream())
            {
                // Disposing the CryptoStream writes the last padded block, so ToArray must come
                // after this block closes. For example, 20 plain bytes pad to 32, and with the
                // 16-byte IV the result is 48 bytes. ToArray still works on the closed
                // MemoryStream.
                using (var crypto = EncryptStream(output, key))
                {
                    crypto.Write(plain, 0, plain.Length);
                }
                return output.ToArray();
            }
        }

        internal static byte[] Decrypt(byte[] data, byte[] key)
        {
            using (var crypto = DecryptStream(new MemoryStream(data), key))
            using (var output = new MemoryStream())
            {
                crypto.CopyTo(output);
                return output.ToArray();
            }
        }

        internal static byte[] KeyOf(string id)
        {
            using (var sha = SHA256.Create())
            {
                // The prefix makes job keys differ from FileKey. For example, id "42" hashes
                // "Pritatro.DPCommon.Job.42" to 32 bytes.
                return sha.ComputeHash(Encoding.UTF8.GetBytes("Pritatro.DPCommon.Job." + id));
            }
        }
    }

    /// <summary>
    /// Encrypts and decrypts the files of an offline job with a key of its job uuid.
    /// </summary>
    public class EnDecryptHelper
    {
        public static EnDecryptHelper Instance { get; } = new EnDecryptHelper();

        public void EncryptWholeFolder(string sourceFolder, string targetFolder, string jobUuid)
        {
            // The key is derived again for each file but is the same for one jobUuid.
            CopyFolder(sourceFolder, targetFolder, data => Crypt.Encrypt(data, Crypt.KeyOf(jobUuid)));
        }

        public void DecryptTheJobFolder(string sourceFolder, string targetFolder, string jobUuid)
        {
            CopyFolder(sourceFolder, targetFolder, data => Crypt.Decrypt(data, Crypt.KeyOf(jobUuid)));
        }

        public void DecryptFileToFile(string sourceFile, string targetFile, string jobUuid)
        {
            File.WriteAllBytes(targetFile, Crypt.Decrypt(File.ReadAllBytes(sourceFile), Crypt.KeyOf(jobUuid)));
        }

        private static void CopyFolder(string sourceFolder, string targetFolder, System.Func<byte[], byte[]> transform)
        {
            // Creating the target first means empty source folders still appear in the copy.
            Directory.CreateDirectory(targetFolder);
            foreach (var file in Directory.GetFiles(sourceFolder))
            {
                // File names are kept and existing target files are overwritten. Files are handled
                // first, then each subfolder recursively.
                File.WriteAllBytes(Path.Combine(targetFolder, Path.GetFileName(file)), transform(File.ReadAllBytes(file)));
            }
            foreach (var folder in Directory.GetDirectories(sourceFolder))
            {
                CopyFolder(folder, Path.Combine(targetFolder, Path.GetFileName(folder)), transform);
            }
        }
    }
}
