/*
 * Hashes text with SHA-256 over its UTF-8 bytes and returns the digest as 64 uppercase hex
 * characters with the dashes removed.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Partner.GarreLia.Service
{
    public class Sha256HashService
    {
        public string GetStringSha256Hash(string text)
        {
            // Null and empty input both return an empty string rather than the hash of zero bytes.
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            using (var sha = new SHA256Managed())
            {
                byte[] textData = Encoding.UTF8.GetBytes(text);
                byte[] hash = sha.ComputeHash(textData);
                return BitConverter.ToString(hash).Replace("-", string.Empty);
            }
        }
    }
}
