using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Selmetra.Calibration.Encryption
{
    /// <summary>
    /// Legacy scheme: 768-bit RSA keys, AES keys from PasswordDeriveBytes and strings as UTF-16.
    /// Its output cannot be read by the FIPS class, which uses UTF-8, PBKDF2 and 2048-bit keys, and
    /// the reverse holds too.
    /// </summary>
    public static class Encryption
    {
        #region CONSTANTS

        private const int PROVIDER_RSA_FULL = 1;
        private const string CONTAINER_NAME = "bravator.Licensing(Development)";
        private const string INIT_VECTOR = "@1b3F4e2C5fAg758";
        /// <summary>
        /// Sets both the size of new keys and the RSA chunk sizes: 768 / 8 = 96-byte blocks.
        /// Changing it makes existing ciphertext unreadable.
        /// </summary>
        private const Int32 KEY_SIZE = 768;
        private const string HASH_ALGORITHM = "SHA1";
        /// <summary>
        /// Taken off the 96-byte block to get the plaintext chunk size: 96 - 42 = 54 bytes.
        /// </summary>
        private const int PADDING_SIZE = 42;

        #endregion CONSTANTS

        #region MD5

        public static string ComputeMD5(byte[] data)
        {
            using (var md5 = MD5.Create())
            {
                 // Uppercase hex with the dashes removed, so the 16 hash bytes become 32
                 // characters.
                 return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
            }
        }

        public static string ComputeMD5FromStream(Stream stream)
        {
            // The buffer is sized from Length, so the stream must be seekable. Bytes are read from
            // its current position.
            var data = new byte[stream.Length];
            stream.Read(data, 0, (int)stream.Length);

            return Encryption.ComputeMD5(data);
        }

        public static string ComputeMD5ForFile(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                return Encryption.ComputeMD5FromStream(stream);
            }
        }

        /// <summary>
        /// Computes the MD5 hash (as text) of a binary object.
        /// </summary>
        /// <param name="data">The binary data to hash.</param>
        public static string Hash(byte[] data)
        {
            return ComputeMD5(data);
        }

        /// <summary>
        /// Computes the MD5 hash (as text) of a text string.
        /// </summary>
        /// <param name="data">The text data to hash.</param>
        public static string Hash(string data)
        {
            // The text is encoded as UTF-8, so equal strings always give the same 32-character
            // hash.
            return Hash(Encoding.UTF8.GetBytes(data));
        }

        #endregion MD5

        #region PASSWORD HASHING

        /// <summary>
        /// Generates a password hash from a plaintext password and a user ID (unique per user).
        /// </summary>
        /// <param name="plaintextPassword">The user's plaintext password.</param>
        /// <param name="userUID">The user's unique ID.</param>
        public static string HashPassword(string plaintextPassword, Guid userUID)
        {
            // Salt = GUID hash reversed (32 bits)
            // Password to hash = "plaintextPassword" + "salt"
            
            // Compute the salt as the GUID hash padded with 0s in HEX notation and then reversed.
            var saltAsChars = Convert.ToInt64(userUID.GetHashCode()).ToString("X8").ToCharArray();
            // GetHashCode returns an int. Widened to long, a negative value sign-extends, and "X8"
            // then prints 16 digits instead of 8. For example, 255 gives "000000FF", reversed to
            // "FF000000", while -1 gives sixteen F's. Any change to this formatting changes every
            // stored hash.
            Array.Reverse(saltAsChars);
            var saltAsString = new String(saltAsChars);

            // Hash the password" + "salt"
            return GenerateSha1PasswordHash(plaintextPassword + saltAsString);
        }

        /// <summary>
        /// SHA-1 of the UTF-8 text, written as 40 uppercase hex characters (20 bytes, two digits
        /// each).
        /// </summary>
        public static string GenerateSha1PasswordHash(string valueToEncrypt)
        {
            var sha1 = new SHA1CryptoServiceProvider();

            //This is one implementation of the abstract class SHA1.
            byte[] result = sha1.ComputeHash(Encoding.UTF8.GetBytes(valueToEncrypt));

            var sb = new StringBuilder(result.Length * 2);

            //uppercase "X2" is required to ensure it is the same behavior as .NET WPF MD5 encoding function
            foreach (var t in result)
            {
                sb.AppendFormat("{0:X2}", t);
            }

            return sb.ToString();
        }

        #endregion PASSWORD HASHING

        #region RSA KEYS

        /// <summary>
        /// Notes:  This method is used when the licensing server is being setup.
        /// </summary>
        /// <param name="dbIdentifier">The database identifier.</param>
        public static string CreateServerCipherText(string dbIdentifier)
        {
            // Declared outside the try so that a provider from either the shared or the fallback
            // container can be used below.
            RSACryptoServiceProvider rsaKeys;

            //Sample identifier: <key>DevDB</key>, 768
            string identifier = "<key>" + dbIdentifier + "</key>";
            // GetCryptoProvider must rebuild this passphrase exactly. If it differs, the key XML
            // cannot be decrypted.
            CspParameters cspParameters = new CspParameters(PROVIDER_RSA_FULL);
            //set key container name to the same for all servers
            cspParameters.KeyContainerName = CONTAINER_NAME;
            // Keeps the container in the computer's key store rather than in the current user's
            // profile.
            cspParameters.Flags = CspProviderFlags.UseMachineKeyStore;
            cspParameters.ProviderName = "Microsoft Strong Cryptographic Provider";
            try
            {
                rsaKeys = new RSACryptoServiceProvider(KEY_SIZE, cspParameters);
            }
            catch
            {
                // If the shared container cannot be opened, dbIdentifier is appended to the name
                // with no separator. That container holds its own key pair.
                cspParameters.KeyContainerName = cspParameters.KeyContainerName + dbIdentifier;
                rsaKeys = new RSACryptoServiceProvider(KEY_SIZE, cspParameters);
            }
            // ToXmlString(true) includes the private parameters. The whole XML is AES-encrypted
            // under the wrapped identifier with an empty salt.
            return Encrypt(rsaKeys.ToXmlString(true), identifier);
        }

        /// <summary>
        /// Retrieve the public RSA key.
        /// </summary>
        /// <param name="dbIdentifier">The database identifier.</param>
        /// <param name="cipherText">The cipher text.</param>
        /// <returns>The public RSA key.</returns>
        public static string GetClientRSAKey(string dbIdentifier, string cipherText)
        {
            //Use using to ensure that RSA provider is disposed to releases keys
            using (RSACryptoServiceProvider rsa = GetCryptoProvider(dbIdentifier, cipherText))
            {
                // Only the modulus is returned, as hex, without the exponent. A 768-bit key gives
                // 96 bytes, which is 192 characters.
                return Extensions.ByteArrayToHexString(rsa.ExportParameters(false).Modulus);
            }
        }

        /// <summary>
        /// Retrieve the public RSA key.
        /// </summary>
        /// <param name="dbIdentifier">The database identifier.</param>
        /// <param name="cipherText">The cipher text.</param>
        /// <returns>The public RSA key.</returns>
        public static RSACryptoServiceProvider GetCryptoProvider(string dbIdentifier, string cipherText)
        {
            string identifier = "<key>" + dbIdentifier + "</key>";
            var cryptoProvider = new RSACryptoServiceProvider();
            // A dbIdentifier that does not match the one used at creation normally fails inside
            // Decrypt and surfaces as EncryptionException.
            cryptoProvider.FromXmlString(Decrypt(cipherText, identifier));
            return cryptoProvider;
        }

        #endregion RSA KEYS

        #region RSA ENCRYPTION

        /// <summary>
        /// Decrypt data that has been encrypted with a public key.
        /// </summary>
        /// <param name="cipherText">The cipher text.</param>
        /// <param name="rsaCryptoServiceProvider">The RSA crypto service provider.</param>
        /// <returns>The decrypted data.</returns>
        public static string DecryptWithPrivateKey(string cipherText, RSACryptoServiceProvider rsaCryptoServiceProvider)
        {
            // The result is read back as UTF-16, so the plaintext must have been UTF-16 bytes
            // before it was encrypted.
            return Encoding.Unicode.GetString(DecryptWithPrivateKey(Convert.FromBase64String(cipherText), rsaCryptoServiceProvider));
        }

        /// <summary>
        /// Decrypt data that has been encrypted with a public key.
        /// </summary>
        /// <param name="cipherText">The cipher text.</param>
        /// <param name="rsaCryptoServiceProvider">The RSA crypto service provider.</param>
        /// <returns>The decrypted data.</returns>
        public static byte[] DecryptWithPrivateKey(byte[] cipherText, RSACryptoServiceProvider rsaCryptoServiceProvider)
        {
            try
            {
                // Each input block is one modulus length, 96 bytes, matching the blocks
                // EncryptWithPublicKey writes.
                var maxDecryptionLength = (KEY_SIZE / 8);
                var bytesToDecrypt = cipherText.Length;
                // Counts whole blocks only. For example, 192 bytes gives two iterations.
                var decryptionLoopCount = bytesToDecrypt / maxDecryptionLength;
                var resultByteList = new List<byte>();

                for (int i = 0; i < decryptionLoopCount; i++)
                {
                    var currentMaxDecryptionLength = bytesToDecrypt - (maxDecryptionLength * i) > maxDecryptionLength ? maxDecryptionLength : bytesToDecrypt - (maxDecryptionLength * i);
                    var currentBytesToDecrypt = new byte[currentMaxDecryptionLength];
                    Buffer.BlockCopy(cipherText, (maxDecryptionLength * i), currentBytesToDecrypt, 0, currentMaxDecryptionLength);
                    // false selects PKCS#1 v1.5 padding, which is the same padding the encrypting
                    // side uses.
                    var decryptedData = rsaCryptoServiceProvider.Decrypt(currentBytesToDecrypt, false);
                    resultByteList.AddRange(decryptedData);
                }

                return resultByteList.ToArray();
            }
            catch (Exception ex)
            {
                // Every failure, including a wrong key or a short block, reaches callers only as
                // EncryptionException, with the original error as the inner exception.
                throw new EncryptionException("There was an error during decryption.", ex);
            }
        }

        #endregion RSA ENCRYPTION

        #region AES ENCRYPTION / DECRYPTION

        /// <summary>
        /// Ecrypt plain text with AES encryption.
        /// </summary>
        public static string Encrypt(string plainText, string passPhrase, string saltValue = "")
        {
            // Fixed settings: SHA1, 2 iterations, INIT_VECTOR and a 256-bit key. Decrypt(string)
            // must use the same settings and UTF-16 text. For example, 10 characters are 20 bytes,
            // padded to 32 bytes, which is 44 Base64 characters.
            return Convert.ToBase64String(Encrypt(Encoding.Unicode.GetBytes(plainText), passPhrase, saltValue, HASH_ALGORITHM, 2, INIT_VECTOR, 256));
        }

        /// <summary>
        /// Decrypt cipher text with AES encryption.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase, string saltValue = "")
        {
            return Encoding.Unicode.GetString(Decrypt(Convert.FromBase64String(cipherText), passPhrase, saltValue, HASH_ALGORITHM, 2, INIT_VECTOR, 256));
        }

        /// <summary>
        /// Encrypt data using AES; this can also be used for AES-192 and AES-256 (change the keySize parameter)
        /// </summary>
        /// <param name="plainText">Text to be encrypted</param>
        /// <param name="passPhrase">Text that will be used as the password</param>
        /// <param name="saltValue">Text that will be used as the salt</param>
        /// <param name="hashAlgorithm">Hash algorith to use for the password</param>
        /// <param name="passwordIterations">Number of iterations to do</param>
        /// <param name="initVector">Should be 16 bytes in length</param>
        /// <param name="keySize">Size of AES key to use</param>
        /// <returns></returns>
        public static byte[] Encrypt(byte[] plainText, string passPhrase, string saltValue = "", string hashAlgorithm = "SHA1", int passwordIterations = 2, string initVector = "@1b3F4e2C5fAg758", int keySize = 256)
        {
            try {
                // ASCII turns the 16-character vector into the 16 bytes AES-CBC needs. An IV of
                // any other length makes CreateEncryptor throw.
                var initVectorBytes = Encoding.ASCII.GetBytes(initVector);
                // The salt defaults to empty. Decrypt must be given the same salt string.
                var saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
                var password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
                // keySize is in bits: 256 / 8 = 32 key bytes.
                var keyBytes = password.GetBytes(keySize / 8);
                var symmetricKey = new AesCryptoServiceProvider { Mode = CipherMode.CBC };
                var encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);

                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        cs.Write(plainText, 0, plainText.Length);
                        // FlushFinalBlock writes the padded last block, and it must run before ms
                        // is read. Output is always a multiple of 16 bytes, and at least 16 bytes
                        // even for empty input.
                        cs.FlushFinalBlock();
                        return ms.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new EncryptionException("There was an error during encryption.", ex);
            }
        }

        /// <summary>
        /// Decrypt data using AES; this can also be used for AES-192 and AES-256 (change the keySize parameter)
        /// </summary>
        /// <param name="cipherTextBytes">Data to be decrypted</param>
        /// <param name="passPhrase">Text that will be used as the password</param>
        /// <param name="saltValue">Text that will be used as the salt</param>
        /// <param name="hashAlgorithm">Hash algorith to use for the password</param>
        /// <param name="passwordIterations">Number of iterations to do</param>
        /// <param name="initVector">Should be 16 bytes in length</param>
        /// <param name="keySize">Size of AES key to use</param>
        /// <returns></returns>
        public static byte[] Decrypt(byte[] cipherTextBytes, string passPhrase, string saltValue = "", string hashAlgorithm = "SHA1", int passwordIterations = 2, string initVector = "@1b3F4e2C5fAg758", int keySize = 256)
        {
            try
            {
                var initVectorBytes = Encoding.ASCII.GetBytes(initVector);
                var saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
                var password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
                var keyBytes = password.GetBytes(keySize / 8);
                var symmetricKey = new AesCryptoServiceProvider {Mode = CipherMode.CBC};
                var decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);

                using (var ms = new MemoryStream(cipherTextBytes))
                {
                    using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    {
                        using (var output = new MemoryStream())
                        {
                            // Padding is checked on the last block, so a wrong passphrase, salt or
                            // IV normally fails here instead of returning bytes.
                            cs.CopyTo(output);
                            return output.ToArray();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new EncryptionException("There was an error during decryption.", ex);
            }
        }
        #endregion AES ENCRYPTION / DECRYPTION


        #region Hybrid (RSA + AES) Encryption/Decryption

        /// <summary>
        /// Encrypt data with a public key (RSA, block by block).
        /// </summary>
        /// <param name="Data">The data to be encrypted.</param>
        /// <param name="PublicKeyXml">The public key.</param>
        /// <returns>The encrypted data.</returns>
        public static byte[] EncryptWithPublicKey(byte[] Data, string PublicKeyXml)
        {
            try
            {
                // The imported XML decides the real key, but the chunk sizes below still assume a
                // 96-byte modulus.
                using (var rsa = new RSACryptoServiceProvider(KEY_SIZE))
                {
                    rsa.FromXmlString(PublicKeyXml);

                    // Each 54-byte chunk becomes one 96-byte block.
                    var maxEncryptionLength = (KEY_SIZE / 8) - PADDING_SIZE;
                    var bytesToEncrypt = Data.Length;
                    // The loop runs count + 1 times. For 100 bytes, 100 / 54 = 1, which gives
                    // chunks of 54 and 46 bytes and 192 output bytes. An exact multiple such as
                    // 108 bytes, and empty input, both end with a zero-length chunk.
                    var encryptionLoopCount = (bytesToEncrypt / maxEncryptionLength);
                    var resultByteList = new List<byte>();

                    for (int i = 0; i < encryptionLoopCount + 1; i++)
                    {
                        var currentMaxEncryptionLength = bytesToEncrypt - (maxEncryptionLength * i) > maxEncryptionLength ? maxEncryptionLength : bytesToEncrypt - (maxEncryptionLength * i);
                        var currentBytesToEncrypt = new byte[currentMaxEncryptionLength];
                        Buffer.BlockCopy(Data, (maxEncryptionLength * i), currentBytesToEncrypt, 0, currentMaxEncryptionLength);
                        var EncryptedData = rsa.Encrypt(currentBytesToEncrypt, false);
                        resultByteList.AddRange(EncryptedData);
                    }

                    return resultByteList.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw new EncryptionException("There was an error during encryption.", ex);
            }
        }
        #endregion
    }
}
