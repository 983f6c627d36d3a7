/*
 * Static string helpers for hashing and symmetric encryption. MD5 turns a string into a hex
 * digest. EncryptRijndael and DecryptRijndael form a pair that must use the same key and IV
 * strings, with Base64 text carrying the ciphertext between them. Nothing is kept between calls.
 */
using System;
using System.Text;
using System.IO;
using System.Resources;
using System.Security.Cryptography;

namespace MISLib.Utilities
{
    public class Encryption
    {
        /// <summary>
        /// Encodes the input with Encoding.Default, so the digest of non-ASCII text depends on the
        /// machine's code page. Returns 32 lowercase hex characters, two per hash byte.
        /// </summary>
        public static string MD5(string password)
        {
            StringBuilder sb = new StringBuilder();
            byte[] bytes = Encoding.Default.GetBytes(password);
            try
            {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] hash = md5.ComputeHash(bytes);
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
            }
            catch
            {
                throw;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Key and IV bytes come from ASCII encoding, one byte per character. The key string must
        /// give 16, 24 or 32 bytes and the IV 16, or the property setters throw
        /// CryptographicException. Non-ASCII characters in the data become '?' before encryption.
        /// </summary>
        public static string EncryptRijndael(string dataToEncrypt, string cryptKey, string cryptIV)
        {
            string sDecrypted;

            RijndaelManaged cryptoProvider = new RijndaelManaged();
            ASCIIEncoding RC = new ASCIIEncoding();

            cryptoProvider.Key = RC.GetBytes(cryptKey);
            cryptoProvider.IV = RC.GetBytes(cryptIV);


            ICryptoTransform encryptor = cryptoProvider.CreateEncryptor(cryptoProvider.Key, cryptoProvider.IV);
            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
            byte[] inData = RC.GetBytes(dataToEncrypt);
            csEncrypt.Write(inData, 0, inData.Length);
            csEncrypt.FlushFinalBlock();
            byte[] outData = msEncrypt.ToArray();

            sDecrypted = Convert.ToBase64String(outData);

            return sDecrypted;
        }

        /// <summary>
        /// Reads into a buffer as long as the ciphertext, which is at least as long as the
        /// plaintext. The spare zero bytes are removed by the Replace, and Trim then drops
        /// surrounding whitespace. Text that began or ended with spaces therefore does not come
        /// back unchanged.
        /// </summary>
        public static string DecryptRijndael(string datatoDecrypt, string cryptKey, string cryptIV)
        {
            string sDecrypted;

            RijndaelManaged cryptoProvider = new RijndaelManaged();
            ASCIIEncoding RC = new ASCIIEncoding();

            byte[] indata = Convert.FromBase64String(datatoDecrypt);

            cryptoProvider.Key = RC.GetBytes(cryptKey);
            cryptoProvider.IV = RC.GetBytes(cryptIV);

            ICryptoTransform decryptor = cryptoProvider.CreateDecryptor(cryptoProvider.Key, cryptoProvider.IV);
            MemoryStream msEncrypt = new MemoryStream(indata);
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, decryptor, CryptoStreamMode.Read);

            byte[] asdf = new byte[indata.Length];
            csEncrypt.Read(asdf, 0, asdf.Length);
            sDecrypted = RC.GetString(asdf).Replace(Convert.ToChar(0).ToString(), String.Empty).Trim();

            return sDecrypted;
        }
    }
}
