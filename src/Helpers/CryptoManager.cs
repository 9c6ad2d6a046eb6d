using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Partner.GarreLia.Helper
{
    /// <summary>
    /// Encrypts passwords the way they are stored in Users.Password: AES with the key and IV
    /// derived from the CryptoKey app setting, so the same text always gives the same cipher text.
    /// A null or empty text stays as it is, so an empty password field still reads as empty.
    /// </summary>
    public class CryptoManager
    {
        public string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
            {
                return plainText;
            }
            byte[] secret = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["CryptoKey"]));
            using (Aes aes = Aes.Create())
            {
                aes.Key = secret;
                aes.IV = MD5.Create().ComputeHash(secret);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }
    }
}
