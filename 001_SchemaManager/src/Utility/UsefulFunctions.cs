using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace Utility
{
    /// <summary>
    /// Encryption of the logins kept in the registry: DES with the first eight characters of the key
    /// and a fixed IV, in Base64, as InstallCLI writes them.
    /// </summary>
    public static class UsefulFunctions
    {
        private static readonly byte[] s_initVector = { 112, 114, 111, 118, 105, 100, 101, 114 };

        private static ICryptoTransform MakeTransform(string key, bool encrypt)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key.Substring(0, 8));
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            return encrypt ? des.CreateEncryptor(keyBytes, s_initVector) : des.CreateDecryptor(keyBytes, s_initVector);
        }

        private static byte[] Transform(byte[] input, ICryptoTransform transform)
        {
            using (MemoryStream ms = new MemoryStream())
            using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
            {
                cs.Write(input, 0, input.Length);
                cs.FlushFinalBlock();
                return ms.ToArray();
            }
        }

        public static string EncryptString(string text, string key)
        {
            return Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(text), MakeTransform(key, true)));
        }

        public static string DecryptString(string cipherText, string key)
        {
            return Encoding.UTF8.GetString(Transform(Convert.FromBase64String(cipherText), MakeTransform(key, false)));
        }

        /// <summary>
        /// Reads an encrypted value such as HKEY_CURRENT_USER\...\username and decrypts it; a missing
        /// value throws.
        /// </summary>
        public static string GetEncryptedStringFromRegistry(string keyName, string valueName, string key)
        {
            string cipherText = Registry.GetValue(keyName, valueName, null) as string;
            if (cipherText == null)
                throw new ArgumentException("Registry value " + keyName + "\\" + valueName + " is missing.");

            return DecryptString(cipherText, key);
        }
    }
}
