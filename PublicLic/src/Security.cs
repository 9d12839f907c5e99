/*
 * Derives a TripleDES key from the stored key string by MD5 and encrypts text into Base64 with it;
 * separately, it turns any string into the lowercase hex of its MD5 digest, which needs no
 * instance.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Security
{
    internal class Security
    {
        private string key;

        public Security(string key)
        {
            this.key = key;
        }

        /// <summary>TripleDES with the MD5 of the key, as Base64.</summary>
        public string EncryptData(string data)
        {
            using (MD5 md5 = MD5.Create())
            using (TripleDES des = TripleDES.Create())
            {
                // MD5 always gives 16 bytes, a key size TripleDES accepts, whatever the length of
                // the key string.
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                byte[] plain = Encoding.UTF8.GetBytes(data);
                using (ICryptoTransform enc = des.CreateEncryptor())
                {
                    return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }

        public static string GetMd5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // Each byte becomes two lowercase hex digits, so the result is always 32
                    // characters.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
