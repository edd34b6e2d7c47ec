using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace srv
{
    // passwords kept in the .conf files: AES with a random IV, sealed with an HMAC so that
    // Decrypt refuses text that Encrypt did not make. Written as hex: the forms find their keys
    // with Contains, and hex can never hold "fw", "type", "username" or another key name.
    public static class EncryptionHelper
    {
        static readonly byte[] key = new Rfc2898DeriveBytes("Zenvotia VPN", Encoding.ASCII.GetBytes("zenvotia-salt"), 1000).GetBytes(64);

        public static string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key.Take(32).ToArray();
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] data = aes.IV.Concat(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                return hex(data.Concat(seal(data)).ToArray());
            }
        }

        public static string Decrypt(string text)
        {
            byte[] all = Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(2 * i, 2), 16)).ToArray();
            if (all.Length < 64) throw new CryptographicException("Not an encrypted password");
            byte[] data = all.Take(all.Length - 32).ToArray();
            if (!seal(data).SequenceEqual(all.Skip(data.Length))) throw new CryptographicException("Not an encrypted password");
            using (Aes aes = Aes.Create())
            {
                aes.Key = key.Take(32).ToArray();
                aes.IV = data.Take(16).ToArray();
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
            }
        }

        public static string md5(string text)
        {
            using (MD5 hash = MD5.Create())
            {
                return hex(hash.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        static string hex(byte[] data)
        {
            return String.Concat(data.Select(b => b.ToString("x2")));
        }

        static byte[] seal(byte[] data)
        {
            using (HMACSHA256 mac = new HMACSHA256(key.Skip(32).ToArray())) return mac.ComputeHash(data);
        }
    }
}
