/*
 * Turns a string into a lowercase hexadecimal SHA-1 digest of its UTF-8 bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Common.DTO
{
    public class SHACryptographer
    {

        public static string Encode(string value)
        {
            var sha1Managed = SHA1.Create();
            var utf8Encoding = new UTF8Encoding();
            // Null is hashed as the empty string, so it gives the same digest as "".
            var arrayOfValue = utf8Encoding.GetBytes(value ?? "");
            var result = sha1Managed.ComputeHash(arrayOfValue);

            var str = BitConverter.ToString(result);

            // BitConverter writes uppercase pairs joined by dashes, e.g. "AB-01". Removing the
            // dashes leaves 40 lowercase hex characters.
            return str.ToLower().Replace("-", "");
        }
    }
}
