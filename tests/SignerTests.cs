/*
 * Tests of Signer, SHACryptographer and RandomHelper. Expected hashes are published test vectors
 * (FIPS 180 for SHA-1, RFC 2202 for HMAC-SHA1).
 */
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Common.DTO.Tests
{
    public class SignerTests
    {
        [Fact]
        public void SignatureFromAForeignKeyDoesNotVerifyAgainstTheEmbeddedKey()
        {
            using (var keyPair = new RSACryptoServiceProvider(1024))
            {
                var signature = Signer.MakeSignData("licence", keyPair.ToXmlString(true));
                Assert.True(keyPair.VerifyData(Encoding.Unicode.GetBytes("licence"), "SHA1", signature));
                Assert.False(Signer.VerifyData("licence", signature));
            }
            Assert.False(Signer.VerifyData("licence", null));
        }

        [Fact]
        public void ComputeHashFollowsTheMaskedRequestText()
        {
            var request = new ClientRequestDTO { Email = "a@localhost", Password = "one", MachineName = "pc" };
            var hash = Signer.ComputeHash(request);
            Assert.Equal(hash, Signer.ComputeHash(new ClientRequestDTO { Email = "a@localhost", Password = "two", MachineName = "pc" }));
            Assert.NotEqual(hash, Signer.ComputeHash(new ClientRequestDTO { Email = "b@localhost", Password = "one", MachineName = "pc" }));
            Assert.NotEqual(hash, Signer.ComputeHash(new ClientRequestDTO { Email = "a@localhost", Password = "", MachineName = "pc" }));
        }

        [Fact]
        public void ToStringMasksOnlyASetPassword()
        {
            Assert.Contains("Password: ***,", new ClientRequestDTO { Password = "secret" }.ToString());
            Assert.Contains("Password: ,", new ClientRequestDTO { Password = "" }.ToString());
        }

        [Fact]
        public void PackHReadsHexPairsAndPadsAnOddLength()
        {
            Assert.Equal(new byte[] { 0xAB, 0x01 }, Signer.PackH("ab01"));
            Assert.Equal(new byte[] { 0xAB, 0xC0 }, Signer.PackH("abc"));
        }

        [Fact]
        public void GetSignatureIsHmacSha1InLowerCaseHex()
        {
            Assert.Equal("effcdf6ae5eb2fa2d27416d5f184df9c259a7c79", Signer.GetSignature("Jefe", "what do ya want for nothing?"));
        }

        [Fact]
        public void EncodeIsSha1InLowerCaseHexAndTakesNullAsEmpty()
        {
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", SHACryptographer.Encode("abc"));
            Assert.Equal("da39a3ee5e6b4b0d3255bfef95601890afd80709", SHACryptographer.Encode(null));
        }

        [Fact]
        public void RandomHelperStaysInItsRanges()
        {
            bool sawMaximum = false;
            for (int i = 0; i < 1000; i++)
            {
                int value = RandomHelper.NextInclusive(1, 3);
                Assert.InRange(value, 1, 3);
                sawMaximum |= value == 3;
                Assert.InRange(RandomHelper.NextDouble(5.0, 6.0), 5.0, 6.0);
                Assert.InRange(RandomHelper.GetAproximateNumber(10), 9.0, 11.0);
            }
            Assert.True(sawMaximum);
        }
    }
}
