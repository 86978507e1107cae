/*
 * Puts the two encryption implementations, Classic and FIPS, through the same cases. These are
 * pass-phrase round trips, RSA encryption with a key pair rebuilt from a database name and a
 * server cipher text, password hashing and file hashing. Expected values are fixed strings, so any
 * change in algorithm or output format shows up here.
 */
using System;
using System.IO;
using System.Text;
using Selmetra.Calibration.Encryption;
using Xunit;
using Classic = Selmetra.Calibration.Encryption.Encryption;
using Fips = Selmetra.Calibration.Encryption.FIPS.Encryption;

namespace Metcal.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void Classic_SymmetricRoundTripAndWrongPassPhrase()
        {
            string cipher = Classic.Encrypt("calibration data", "pass-one");
            Assert.Equal("calibration data", Classic.Decrypt(cipher, "pass-one"));
            // A wrong pass phrase throws EncryptionException rather than returning wrong text.
            Assert.Throws<EncryptionException>(() => Classic.Decrypt(cipher, "pass-two"));
        }

        [Fact]
        public void Fips_SymmetricRoundTripAndWrongPassPhrase()
        {
            string cipher = Fips.Encrypt("calibration data", "pass-one");
            Assert.Equal("calibration data", Fips.Decrypt(cipher, "pass-one"));
            Assert.Throws<EncryptionException>(() => Fips.Decrypt(cipher, "pass-two"));
        }

        [Fact]
        public void Classic_PublicKeyEncryptThenPrivateKeyDecrypt()
        {
            string serverCipher = Classic.CreateServerCipherText("TestDB");
            // The database name and the cipher text from CreateServerCipherText rebuild the RSA
            // provider that holds the private key.
            using (var rsa = Classic.GetCryptoProvider("TestDB", serverCipher))
            {
                // 300 characters in UTF-16 give 600 bytes of data.
                byte[] data = Encoding.Unicode.GetBytes(new string('k', 300));
                byte[] encrypted = Classic.EncryptWithPublicKey(data, rsa.ToXmlString(false));
                Assert.Equal(data, Classic.DecryptWithPrivateKey(encrypted, rsa));
                // The client key text has two characters per modulus byte, for example 512
                // characters for a 256-byte modulus.
                Assert.Equal(rsa.ExportParameters(false).Modulus.Length * 2, Classic.GetClientRSAKey("TestDB", serverCipher).Length);
            }
        }

        [Fact]
        public void Fips_PublicKeyEncryptThenPrivateKeyDecrypt()
        {
            string serverCipher = Fips.CreateServerCipherText("TestDB");
            using (var rsa = Fips.GetCryptoProvider("TestDB", serverCipher))
            {
                byte[] data = Encoding.UTF8.GetBytes(new string('k', 3000));
                byte[] encrypted = Fips.EncryptWithPublicKey(data, rsa.ToXmlString(false));
                Assert.Equal(data, Fips.DecryptWithPrivateKey(encrypted, rsa));
            }
        }

        [Fact]
        public void PasswordHash_DependsOnPasswordAndUser()
        {
            Guid user = Guid.NewGuid();
            // The same password and user give the same hash, while another user or another
            // password changes it, so the user id acts as a salt.
            Assert.Equal(Classic.HashPassword("secret", user), Classic.HashPassword("secret", user));
            Assert.NotEqual(Classic.HashPassword("secret", user), Classic.HashPassword("secret", Guid.NewGuid()));
            Assert.NotEqual(Classic.HashPassword("secret", user), Classic.HashPassword("other", user));
            // The expected value is 40 uppercase hex digits.
            Assert.Equal("A98DD75BD4EA27CA8DCDFD604F907E06161E6CFE", Classic.GenerateSha1PasswordHash("abc"));

            Assert.Equal(Fips.HashPassword("secret", user), Fips.HashPassword("secret", user));
            Assert.NotEqual(Fips.HashPassword("secret", user), Fips.HashPassword("secret", Guid.NewGuid()));
            Assert.Equal(128, Fips.HashPassword("secret", user).Length);
        }

        [Fact]
        public void FileHash_MatchesTheHashOfTheContent()
        {
            string file = Path.GetTempFileName();
            try
            {
                // File.WriteAllText writes UTF-8 without a byte order mark, so the file holds
                // exactly the three bytes of "abc".
                System.IO.File.WriteAllText(file, "abc");
                Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Classic.ComputeMD5ForFile(file));
                // The file hash equals the hash of the same text, so ComputeHashForFile hashes the
                // file's bytes just as Hash hashes the string.
                Assert.Equal(Fips.Hash("abc"), Fips.ComputeHashForFile(file));
                Assert.StartsWith("DDAF35A193617ABA", Fips.ComputeHashForFile(file));
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }
    }
}
