/*
 * Protects locally saved passwords with Windows DPAPI for the current user, using the caller's key
 * as extra entropy and Base64 text as the stored form. Encryption and decryption must be given the
 * same key. Decryption falls back to the older DES format when DPAPI rejects the data.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Valnotix.Business.Global
{
    /// <summary>
    /// 本机保存的密码加解密：按当前用户加密（DPAPI），key作附加熵；旧版DES密文仍可解密
    /// </summary>
    public static class Encrypt
    {
        public const string LOGIN_KEY = "vA1n0t!x";

        /// <summary>
        /// Despite the name, the output is DPAPI-protected bytes in Base64, readable only by the
        /// same Windows user with the same key. Null or empty plain text yields an empty string
        /// without calling DPAPI.
        /// </summary>
        public static string DesEncrypt(string key, string plain)
        {
            if (string.IsNullOrEmpty(plain))
                return string.Empty;
            byte[] data = Encoding.UTF8.GetBytes(plain);
            return Convert.ToBase64String(ProtectedData.Protect(data, Encoding.ASCII.GetBytes(key), DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// 解密，失败返回空串
        /// </summary>
        public static string DesDecrypt(string key, string cipher)
        {
            try
            {
                // Invalid Base64 throws here and is turned into an empty string by the outer
                // catch.
                byte[] data = Convert.FromBase64String(cipher);
                try
                {
                    return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, Encoding.ASCII.GetBytes(key), DataProtectionScope.CurrentUser));
                }
                catch (CryptographicException)
                {
                    // 旧版本保存的DES密文
                }
                // Reached only when DPAPI rejects the bytes. The first eight ASCII characters of
                // key act as both DES key and IV, so a key shorter than eight characters throws,
                // and that throw yields an empty string just as a padding error does.
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    byte[] k = Encoding.ASCII.GetBytes(key.Substring(0, 8));
                    using (ICryptoTransform t = des.CreateDecryptor(k, k))
                    {
                        return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
                    }
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
