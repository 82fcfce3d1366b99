// Replacement of the maker's helper library CKB.DotNet.CSharpLib.CryptionHandler: DES encryption of strings.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CKB.DotNet.CSharpLib.CryptionHandler
{
    /// <summary>
    /// DES加密解密：密钥为8个字符，同时作为初始向量；密文为Base64字符串
    /// </summary>
    public class DESCryption
    {
        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="plainText">明文</param>
        /// <param name="key">8个字符的密钥</param>
        /// <returns>Base64形式的密文</returns>
        public static string Encrypt(string plainText, string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform encryptor = des.CreateEncryptor(keyBytes, keyBytes))
            {
                byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length));
            }
        }

        /// <summary>
        /// 解密字符串；空密文（没有保存过）解密为空字符串
        /// </summary>
        /// <param name="cipherText">Base64形式的密文</param>
        /// <param name="key">8个字符的密钥</param>
        /// <returns>明文</returns>
        public static string Decrypt(string cipherText, string key)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (ICryptoTransform decryptor = des.CreateDecryptor(keyBytes, keyBytes))
            {
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
            }
        }
    }
}
