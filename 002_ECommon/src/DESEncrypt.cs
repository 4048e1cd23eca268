/*
 * Decrypt turns Base64 ciphertext into UTF-8 text by writing it through a DES decryptor into a
 * memory buffer.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace E.Common
{
    /// <summary>
    /// DES (CBC, key and IV "E.Common") over Base64 text: the format of the encrypted settings.
    /// </summary>
    public static class DESEncrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("E.Common");

        public static string Decrypt(string str_encrypted)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream ms = new MemoryStream())
            {
                // Text that is not valid Base64 throws FormatException here, before any decryption
                // starts.
                byte[] bytes = Convert.FromBase64String(str_encrypted);
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(Key, Key), CryptoStreamMode.Write))
                {
                    cs.Write(bytes, 0, bytes.Length);
                    // Flushing the final block strips the padding. The buffer is read only after
                    // the CryptoStream closes, which MemoryStream.ToArray allows.
                    cs.FlushFinalBlock();
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
