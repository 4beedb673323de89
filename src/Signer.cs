/*
 * Groups signing and hashing helpers. MakeSignData and VerifyData are an RSA pair: both use SHA-1
 * over the UTF-16 (Encoding.Unicode) bytes of the text, so the text must match exactly for a
 * signature to verify. VerifyData checks against the public key embedded in the class. ComputeHash
 * turns a request's string form into a short non-cryptographic number. The other helpers do hex
 * packing and HMAC signing.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Common.DTO
{
    public static class Signer
    {


        //Signing
        public static byte[] MakeSignData(string text, string privateKey)
        {
            var textBytes = Encoding.Unicode.GetBytes(text);

            using var provider = new RSACryptoServiceProvider();

            // The private key must be in the XML RSAKeyValue form that FromXmlString reads; other
            // input makes it throw.
            provider.FromXmlString(privateKey);
            return provider.SignData(textBytes, "SHA1");
        }


        /// <summary>
        /// Embedded RSA public key in XML form, used by VerifyData.
        /// </summary>
        static string publicKey = @"<RSAKeyValue><Modulus>kyn4/g5sMf0PH1b1nI08dDbsIbP5yhxf3516KvxEjRWwm//UlFsgUuCTX9zJbZyArnydOTMrh4Pg7+/ae2kOizZfro0RnsXxwenrtjunsj1bZL1QSnWGC/HfRWA/KYeEn8robRTluxjsCCD3aPpGlH4h5clbbevaVeZX6LAXowU=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";


        //Verifying
        public static bool VerifyData(string text, byte[] signature)
        {
            var textBytes = Encoding.Unicode.GetBytes(text);

            // Hashes here and then calls VerifyHash. This gives the same check as SignData with
            // "SHA1" on the signing side.
            var sha1Managed = new SHA1Managed();
            var mySha1 = sha1Managed.ComputeHash(textBytes);

            using var provider = new RSACryptoServiceProvider();
            provider.FromXmlString(publicKey);

            // A null signature is replaced by a two-byte array instead of being passed through.
            return provider.VerifyHash(mySha1, CryptoConfig.MapNameToOID("SHA1"), signature ?? new byte[2]);
        }

        public static string ComputeHash(ClientRequestDTO clientRequestDto)
        {
            // The hash covers whatever ClientRequestDTO.ToString returns, so any change to that
            // string changes the result.
            var bytes = Encoding.Unicode.GetBytes(clientRequestDto.ToString());
            return ComputeHash(bytes);
        }

        private static string ComputeHash(params byte[] data)
        {
            // FNV-1a over each byte, using the 32-bit offset basis and prime, with unchecked
            // arithmetic so overflow wraps.
            int hash = unchecked((int)2166136261);

            for (int i = 0; i < data.Length; i++)
                hash = unchecked((hash ^ data[i]) * 0x1000193);

            // Extra shift-and-mix rounds spread the bits of the FNV result further before it is
            // returned.
            hash += unchecked(hash << 13);
            hash ^= unchecked(hash >> 7);
            hash += unchecked(hash << 3);
            hash ^= unchecked(hash >> 17);
            hash += unchecked(hash << 5);

            // Signed decimal text, so the result can start with a minus sign.
            return hash.ToString();
        }

        public static byte[] PackH(string hex)
        {
            // Odd-length input gets a trailing '0', so "abc" becomes "abc0" and packs to 0xAB,
            // 0xC0. Non-hex characters make Convert.ToByte throw.
            if ((hex.Length % 2) == 1)
                hex += '0';

            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < hex.Length; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }


        private static byte[] hmacSHA256(string data, string key)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                return hmac.ComputeHash(Encoding.UTF8.GetBytes(data));
            }
        }


        public static string GetSignature(string secretKey,
     string DataToSign)
        {
            // Keys HMAC-SHA512 with the UTF-8 secret. It returns 128 lowercase hex characters for
            // the 64-byte digest.
            Encoding encoding = new UTF8Encoding();
            using HMACSHA512 hmacSha512 = new HMACSHA512(encoding.GetBytes(secretKey));
            return ByteToString(hmacSha512.ComputeHash(encoding.GetBytes(DataToSign)));
        }

        private static string ByteToString(byte[] buff)
        {
            string sbinary = "";
            for (int i = 0; i < buff.Length; i++)
            {
                // Two lowercase hex digits per byte; e.g. 0x0A and 0xFF give "0aff".
                sbinary += buff[i].ToString("x2"); // hex format
            }
            return sbinary;
        }

        static string Sha1(string text)
        {
            var sha1Managed = SHA1.Create();
            var arrayOfValue = Encoding.UTF8.GetBytes(text);
            var result = sha1Managed.ComputeHash(arrayOfValue);

            return ByteToString(result);
        }
    }
}
