/*
 * Hashes a string's UTF-8 bytes with SHA-256 and returns the 32-byte digest as 64 uppercase hex
 * characters; null or empty input returns an empty string instead of a hash.
 */
using System.Security.Cryptography;
using System.Text;

namespace Fenratra.Core.Utils;

public static class EncryptUtils
{
    public static string Sha256(this string str)
    {
        if (!string.IsNullOrEmpty(str))
        {
            var bytes = Encoding.UTF8.GetBytes(str);
            byte[] hash = SHA256.Create().ComputeHash(bytes);

            StringBuilder stringBuilder = new StringBuilder();      
            foreach (byte b in hash)
            {
                // "X2" keeps leading zeros, so byte 0x0A prints as "0A" and every byte contributes
                // exactly two characters.
                stringBuilder.Append(b.ToString("X2"));
            }
            
            return stringBuilder.ToString();
        }

        return string.Empty;
    }
}
