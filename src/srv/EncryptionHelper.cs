using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace srv
{
    // passwords kept in the .conf files: sealed with the key of the user who saved them (Windows'
    // DPAPI; Mono keeps that key in the user's profile), so no key stands in the program or its
    // files, and Decrypt refuses text that Encrypt did not make. Written as hex: the forms split their
    // lines at '=' and find some keys with Contains, and hex holds no '=' and no key name.
    public static class EncryptionHelper
    {
        public static string Encrypt(string text)
        {
            return hex(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        public static string Decrypt(string text)
        {
            // Two hex digits per byte; a non-hex pair throws FormatException, and Unprotect throws
            // on data not sealed for this user.
            byte[] data = Enumerable.Range(0, text.Length / 2).Select(i => Convert.ToByte(text.Substring(2 * i, 2), 16)).ToArray();
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser));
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
            // Lower-case, two digits per byte: bytes 10 and 255 give "0aff".
            return String.Concat(data.Select(b => b.ToString("x2")));
        }
    }
}
