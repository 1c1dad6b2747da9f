using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Valnotix.Business.Global
{
    /// <summary>
    /// DES加解密
    /// </summary>
    public static class Encrypt
    {
        public const string LOGIN_KEY = "vA1n0t!x";

        public static string DesEncrypt(string key, string plain)
        {
            if (string.IsNullOrEmpty(plain))
                return string.Empty;
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] k = Encoding.ASCII.GetBytes(key.Substring(0, 8));
                using (ICryptoTransform t = des.CreateEncryptor(k, k))
                {
                    byte[] data = Encoding.UTF8.GetBytes(plain);
                    return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }

        /// <summary>
        /// 解密，失败返回空串
        /// </summary>
        public static string DesDecrypt(string key, string cipher)
        {
            try
            {
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    byte[] k = Encoding.ASCII.GetBytes(key.Substring(0, 8));
                    using (ICryptoTransform t = des.CreateDecryptor(k, k))
                    {
                        byte[] data = Convert.FromBase64String(cipher);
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
