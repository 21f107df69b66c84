// Stand-in for the TLS pre-shared-key derivation that the radio expects from a communication
// password: here PBKDF2 (HMAC-SHA1) over the password, salted with its SHA-1 digest, as hex.
using System;
using System.Security.Cryptography;
using System.Text;

namespace CommonUtility
{
    public static class TlsPskHashManager
    {
        public static string Hash(string password, int iterations, int length)
        {
            byte[] secret = Encoding.UTF8.GetBytes(password);
            byte[] salt;
            using (var sha1 = SHA1.Create())
            {
                salt = sha1.ComputeHash(secret);
            }
            using (var pbkdf2 = new Rfc2898DeriveBytes(secret, salt, iterations))
            {
                return BitConverter.ToString(pbkdf2.GetBytes(length)).Replace("-", "");
            }
        }
    }
}
