/*
 * Tests of Signer, SHACryptographer and RandomHelper. Expected hashes are published test vectors
 * (FIPS 180 for SHA-1, RFC 4231 for HMAC-SHA512).
 */
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Common.DTO.Tests
{
    /// <summary>
    /// The expected hashes are fixed strings, so any change to the encoding or the hex case breaks
    /// these tests.
    /// </summary>
    public class SignerTests
    {
        [Fact]
        public void SignatureFromAForeignKeyDoesNotVerifyAgainstTheEmbeddedKey()
        {
            using (var keyPair = new RSACryptoServiceProvider(1024))
            {
                var signature = Signer.MakeSignData("licence", keyPair.ToXmlString(true));
                // The signature does verify under its own key with SHA-1 over the text's UTF-16
                // bytes. So MakeSignData signs those bytes, and the false result below comes only
                // from the different key.
                Assert.True(keyPair.VerifyData(Encoding.Unicode.GetBytes("licence"), "SHA1", signature));
                Assert.False(Signer.VerifyData("licence", signature));
            }
            // A null signature gives false rather than an exception.
            Assert.False(Signer.VerifyData("licence", null));
        }

        [Fact]
        public void ComputeHashFollowsTheMaskedRequestText()
        {
            var request = new ClientRequestDTO { Email = "a@localhost", Password = "one", MachineName = "pc" };
            var hash = Signer.ComputeHash(request);
            // Two different non-empty passwords both mask to ***, so the hash is equal. A changed
            // email, or an empty password that is not masked, changes the hash.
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
            // "abc" is padded to "abc0", so the last byte is C0.
            Assert.Equal(new byte[] { 0xAB, 0xC0 }, Signer.PackH("abc"));
        }

        [Fact]
        public void GetSignatureIsHmacSha512InLowerCaseHex()
        {
            Assert.Equal("164b7a7bfcf819e2e395fbe73b56e0a387bd64222e831fd610270cd7ea250554"
                + "9758bf75c05a994a6d034f65f8f0e6fdcaeab1a34d4a6b4b636e070a38bce737",
                Signer.GetSignature("Jefe", "what do ya want for nothing?"));
        }

        [Fact]
        public void EncodeIsSha1InLowerCaseHexAndTakesNullAsEmpty()
        {
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", SHACryptographer.Encode("abc"));
            // Null is hashed as the empty string, giving SHA-1 of empty input.
            Assert.Equal("da39a3ee5e6b4b0d3255bfef95601890afd80709", SHACryptographer.Encode(null));
        }

        [Fact]
        public void RandomHelperStaysInItsRanges()
        {
            bool sawMaximum = false;
            // Over 1000 draws, missing the value 3 has chance (2/3)^1000, so sawMaximum checks
            // that the upper bound is reachable without making the test flaky.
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
