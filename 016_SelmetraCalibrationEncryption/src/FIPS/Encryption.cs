using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Selmetra.Calibration.Encryption.FIPS
{
    /// <summary>
    /// Same API shape as the legacy class, but with SHA-512, PBKDF2 key derivation, UTF-8 text and
    /// 2048-bit keys. Data from one class cannot be read by the other.
    /// </summary>
    public static class Encryption
    {
        #region CONSTANTS
        private const string CONTAINER_NAME = "bravator.Licensing(Development)";
        private const string INIT_VECTOR = "@1b3F4e2C5fAg758";
        /// <summary>
        /// Used only when creating a container key. Keys imported from XML keep their own size.
        /// </summary>
        private const Int32 KEY_SIZE = 2048;
        /// <summary>
        /// Rfc2898DeriveBytes rejects salts shorter than 8 bytes. This default is exactly 8 ASCII
        /// characters, so any replacement needs at least 8 bytes.
        /// </summary>
        private const string DEFAULT_SALT = "jHum4gf2";
        #endregion CONSTANTS

        #region HASHING

        public static string ComputeHash(byte[] data)
        {
            using (var sha512 = SHA512.Create())
            {
                // The 64 hash bytes become 128 uppercase hex characters.
                return BitConverter.ToString(sha512.ComputeHash(data)).Replace("-", "");
            }
        }

        public static string ComputeHashFromStream(Stream stream)
        {
            // The buffer is sized from Length, so the stream must be seekable. Bytes are read from
            // its current position.
            var data = new byte[stream.Length];
            stream.Read(data, 0, (int)stream.Length);

            return Encryption.ComputeHash(data);
        }

        public static string ComputeHashForFile(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                return Encryption.ComputeHashFromStream(stream);
            }
        }

        /// <summary>
        /// Computes the hash (as text) of a binary object.
        /// </summary>
        /// <param name="data">The binary data to hash.</param>
        public static string Hash(byte[] data)
        {
            return ComputeHash(data);
        }

        /// <summary>
        /// Computes the hash (as text) of a text string.
        /// </summary>
        /// <param name="data">The text data to hash.</param>
        public static string Hash(string data)
        {
            return Hash(Encoding.UTF8.GetBytes(data));
        }
        #endregion HASHING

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
            // Same salt rule as the legacy class: 8 hex digits, or 16 for a negative hash code,
            // reversed. Only the hash function differs, so these hashes never equal the legacy
            // ones.
            Array.Reverse(saltAsChars);
            var saltAsString = new String(saltAsChars);

            // Hash the password" + "salt"
            return GeneratePasswordHash(plaintextPassword + saltAsString);
        }

        /// <summary>
        /// SHA-512 of the UTF-8 text, written as 128 uppercase hex characters.
        /// </summary>
        public static string GeneratePasswordHash(string valueToEncrypt)
        {
            using (var sha512 = SHA512.Create())
            {
                // This is one implementation of the abstract class SHA512.
                byte[] result = sha512.ComputeHash(Encoding.UTF8.GetBytes(valueToEncrypt));

                var sb = new StringBuilder(result.Length * 2);

                // uppercase "X2" is required to ensure it is the same behavior as .NET WPF MD5 encoding function
                foreach (var t in result)
                {
                    sb.AppendFormat("{0:X2}", t);
                }

                return sb.ToString();
            }  
        }
        #endregion

        #region RSA KEYS

        /// <summary>
        /// Notes:  This method is used when the licensing server is being setup.
        /// </summary>
        /// <param name="dbIdentifier">The database identifier.</param>
        public static string CreateServerCipherText(string dbIdentifier)
        {
            // Sample identifier: <key>DevDB</key>
            string identifier = "<key>" + dbIdentifier + "</key>";

            // MSCAPI
            var cspParameters = new CspParameters();
            // The container is shared by name, so every server opening it gets the same key pair.
            cspParameters.KeyContainerName = CONTAINER_NAME;
            cspParameters.Flags = CspProviderFlags.UseMachineKeyStore;
            cspParameters.ProviderType = 24; // 24 equates to CryptoSDK40.PROV_RSA_AES in FIPS
            string xml = null;

            try
            { 
                using (var crypto = new RSACryptoServiceProvider(KEY_SIZE, cspParameters))
                {
                    // ToXmlString(true) exports the private parameters. The provider is disposed
                    // straight away, and only the XML is kept.
                    xml = crypto.ToXmlString(true);
                }
            }
            catch
            {
                // It's possible that someone is attempted to use the same container for a different user so for now
                // we can make this not a problem by appending the dbIdentifier.
                cspParameters.KeyContainerName = CONTAINER_NAME + "_" + dbIdentifier;

                // The fallback name is CONTAINER_NAME + "_" + dbIdentifier. The legacy class
                // appends dbIdentifier without the underscore.
                using (var crypto = new RSACryptoServiceProvider(KEY_SIZE, cspParameters))
                {
                    xml = crypto.ToXmlString(true);
                }
            }

            // GetCryptoProvider passes the same passphrase, salt and IV to Decrypt, so all three
            // must stay in step.
            return Convert.ToBase64String(EncryptWithAes(Encoding.UTF8.GetBytes(xml), identifier, Encoding.UTF8.GetBytes(INIT_VECTOR), Encoding.UTF8.GetBytes(DEFAULT_SALT)));
        }

        /// <summary>
        /// Retrieve the public RSA key.
        /// </summary>
        /// <param name="dbIdentifier">The database identifier.</param>
        /// <param name="cipherText">The cipher text.</param>
        /// <returns>The public RSA key.</returns>
        public static string GetClientRSAKey(string dbIdentifier, string cipherText)
        {
            // Use using to ensure that RSA provider is disposed to releases keys
            using (var rsa = GetCryptoProvider(dbIdentifier, cipherText))
            {
                // Only the modulus is returned: a 2048-bit key gives 256 bytes, which is 512 hex
                // characters.
                return Extensions.ByteArrayToHexString(rsa.ExportParameters(false).Modulus);
            }
        }

        /// <summary>
        /// Retrieve the public RSA key.
        /// </summary>
        /// <param name="dbIdentifier">The database identifier.</param>
        /// <param name="cipherText">The cipher text.</param>
        /// <returns>The public RSA key.</returns>
        public static RSA GetCryptoProvider(string dbIdentifier, string cipherText)
        {
            string identifier = "<key>" + dbIdentifier + "</key>";
            // The key size comes from the decrypted XML, not from KEY_SIZE.
            var cryptoProvider = RSA.Create();
            cryptoProvider.FromXmlString(Decrypt(cipherText, identifier, DEFAULT_SALT, INIT_VECTOR));
            return cryptoProvider;
        }
        #endregion RSA KEYS

        #region RSA ENCRYPTION

        /// <summary>
        /// Decrypt data that has been encrypted with a public key.
        /// </summary>
        /// <param name="encryptedData">The cipher text.</param>
        /// <param name="rsaCryptoServiceProvider">The RSA crypto service provider.</param>
        /// <returns>The decrypted data.</returns>
        public static string DecryptWithPrivateKey(string encryptedData, RSA rsaCryptoServiceProvider)
        {
            // The result is decoded as UTF-8, so the original plaintext must have been UTF-8
            // bytes.
            return Encoding.UTF8.GetString(DecryptWithPrivateKey(Convert.FromBase64String(encryptedData), rsaCryptoServiceProvider));
        }
        #endregion RSA ENCRYPTION

        #region AES ENCRYPTION / DECRYPTION

        /// <summary>
        /// Encrypt plain text using AES encryption.
        /// </summary>
        /// <param name="plainText">The plain text.</param>
        /// <param name="passPhrase">The password.</param>
        /// <param name="saltValue">The salt.</param>
        /// <returns>The encrypted value.</returns>
        public static string Encrypt(string plainText, string passPhrase, string saltValue = DEFAULT_SALT, string initVector = INIT_VECTOR)
        {
            // The text, IV and salt all go through UTF-8. Decrypt uses the same encodings.
            return Convert.ToBase64String(EncryptWithAes(Encoding.UTF8.GetBytes(plainText), passPhrase, Encoding.UTF8.GetBytes(initVector), Encoding.UTF8.GetBytes(saltValue)));
        }

        public static byte[] Encrypt(byte[] plainText, string passPhrase, string saltValue = DEFAULT_SALT, string initVector = INIT_VECTOR)
        {
            return EncryptWithAes(plainText, passPhrase, Encoding.UTF8.GetBytes(initVector), Encoding.UTF8.GetBytes(saltValue));
        }

        /// <summary>
        /// Decrypt cipher text with AES encryption.
        /// </summary>
        /// <param name="encryptedData">The cipher text.</param>
        /// <param name="passPhrase">The password.</param>
        /// <param name="saltValue">The salt.</param>
        /// <returns>The decrypted value.</returns>
        public static string Decrypt(string encryptedData, string passPhrase, string saltValue = DEFAULT_SALT, string initVector = INIT_VECTOR)
        {
            return Encoding.UTF8.GetString(Decrypt(Convert.FromBase64String(encryptedData), passPhrase, saltValue, initVector));
        }

        public static byte[] Decrypt(byte[] encryptedDataBytes, string passPhrase, string saltValue = DEFAULT_SALT, string initVector = INIT_VECTOR)
        {
            try
            {
                byte[] initVectorBytes = Encoding.UTF8.GetBytes(initVector);
                byte[] saltValueBytes = Encoding.UTF8.GetBytes(saltValue);

                // Checked first so a wrong-length IV gives a clear message. The catch below still
                // wraps it as EncryptionException.
                if (initVectorBytes.Length != 16)
                {
                    throw new ArgumentException("Initialization vector (IV) must be 16 bytes long.");
                }

                // 1000 iterations of SHA-512 producing 32 bytes for AES-256. The hash, iteration
                // count and salt must match EncryptWithAes exactly.
                using (var pbkdf2 = new Rfc2898DeriveBytes(passPhrase, saltValueBytes, 1000, HashAlgorithmName.SHA512))
                {
                    byte[] keyBytes = pbkdf2.GetBytes(32);

                    using (var aes = Aes.Create())
                    {
                        aes.KeySize = 256;
                        aes.Key = keyBytes;
                        aes.IV = initVectorBytes;
                        aes.Mode = CipherMode.CBC;
                        // PKCS7 is also the Aes default, which EncryptWithAes relies on.
                        aes.Padding = PaddingMode.PKCS7;

                        // Perform AES decryption
                        using (var ms = new MemoryStream(encryptedDataBytes))
                        using (var cryptoStream = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                        {
                            using (var output = new MemoryStream())
                            {
                                cryptoStream.CopyTo(output);
                                return output.ToArray();
                            }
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
        /// Encrypt data with a public key (hybrid encryption using RSA and AES).
        /// </summary>
        /// <param name="data">The data to be encrypted.</param>
        /// <param name="publicKeyXml">The public key.</param>
        /// <returns>The encrypted data.</returns>
        public static byte[] EncryptWithPublicKey(byte[] data, string publicKeyXml)
        {
            try
            {
                // Generate a random AES key
                using (Aes aesAlgorithm = Aes.Create())
                {
                    // A fresh random key and IV on every call. The default Aes key is 32 bytes and
                    // the IV is 16 bytes, and both travel inside the output.
                    aesAlgorithm.GenerateKey();
                    aesAlgorithm.GenerateIV();

                    byte[] aesKey = aesAlgorithm.Key;
                    byte[] aesIV = aesAlgorithm.IV;

                    // Encrypt the data using AES
                    byte[] encryptedData = EncryptWithAesUsingKeyAndIv(data, aesKey, aesIV);

                    // Encrypt the AES key using RSA
                    using (var rsa = new RSACryptoServiceProvider())
                    {
                        rsa.FromXmlString(publicKeyXml);
                        // false selects PKCS#1 v1.5, matching RSAEncryptionPadding.Pkcs1 on
                        // decryption. The result is one modulus long: 256 bytes for a 2048-bit
                        // key.
                        byte[] encryptedAesKey = rsa.Encrypt(aesKey, false);

                        // Combine the encrypted AES key, IV, and encrypted data
                        using (MemoryStream ms = new MemoryStream())
                        {
                            // Layout is [RSA-encrypted key][16-byte IV][AES ciphertext].
                            // DecryptWithPrivateKey splits the data at these offsets, so the order
                            // must not change.
                            ms.Write(encryptedAesKey, 0, encryptedAesKey.Length);
                            ms.Write(aesIV, 0, aesIV.Length);
                            ms.Write(encryptedData, 0, encryptedData.Length);
                            return ms.ToArray();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                throw new EncryptionException("An unexpected error occurred during encryption.", ex);
            }
        }

        /// <summary>
        /// Decrypt data that has been encrypted with a public key.
        /// </summary>
        /// <param name="encryptedData">The cipher text.</param>
        /// <param name="rsa">The RSA crypto service provider.</param>
        /// <returns>The decrypted data.</returns>
        public static byte[] DecryptWithPrivateKey(byte[] encryptedData, RSA rsa)
        {
            try
            {
                // Extract the encrypted AES key
                byte[] encryptedAesKey = new byte[rsa.KeySize / 8];
                // The split point comes from this key's size, so the decrypting key must have the
                // same modulus length as the encrypting key. For a 2048-bit key, bytes 0-255 are
                // the key, 256-271 the IV and the rest the ciphertext.
                Array.Copy(encryptedData, 0, encryptedAesKey, 0, encryptedAesKey.Length);

                // Extract the AES IV
                byte[] aesIV = new byte[16];
                Array.Copy(encryptedData, encryptedAesKey.Length, aesIV, 0, aesIV.Length);

                // Extract the encrypted data
                byte[] encryptedDataBytes = new byte[encryptedData.Length - encryptedAesKey.Length - aesIV.Length];
                // Input shorter than the key length plus 16 bytes fails here and surfaces as
                // EncryptionException.
                Array.Copy(encryptedData, encryptedAesKey.Length + aesIV.Length, encryptedDataBytes, 0, encryptedDataBytes.Length);

                // Decrypt the AES key using RSA
                byte[] aesKey = rsa.Decrypt(encryptedAesKey, RSAEncryptionPadding.Pkcs1);

                // Decrypt the data using AES
                return DecryptWithAesUsingKeyAndIv(encryptedDataBytes, aesKey, aesIV);
            }
            catch (Exception ex)
            {
                throw new EncryptionException("There was an error during decryption.", ex);
            }
        }

        private static byte[] DecryptWithAesUsingKeyAndIv(byte[] cipherText, byte[] key, byte[] iv)
        {
            using (Aes aesAlgorithm = Aes.Create())
            {
                aesAlgorithm.Key = key;
                aesAlgorithm.IV = iv;

                // The inner plaintext is Base64 text, so it is read as a string and decoded back
                // to the original bytes.
                using (ICryptoTransform decryptor = aesAlgorithm.CreateDecryptor(aesAlgorithm.Key, aesAlgorithm.IV))
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                {
                    var stringResult = srDecrypt.ReadToEnd();
                    var byteArrayResult = Convert.FromBase64String(stringResult);
                    return byteArrayResult;
                }
            }
        }

        /// <summary>
        /// For example, 100 bytes become 136 Base64 characters and then 144 AES bytes. With a
        /// 2048-bit key the total output is 256 + 16 + 144 = 416 bytes.
        /// </summary>
        private static byte[] EncryptWithAesUsingKeyAndIv(byte[] data, byte[] key, byte[] iv)
        {
            using (Aes aesAlgorithm = Aes.Create())
            {
                aesAlgorithm.Key = key;
                aesAlgorithm.IV = iv;

                using (ICryptoTransform encryptor = aesAlgorithm.CreateEncryptor(aesAlgorithm.Key, aesAlgorithm.IV))
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                    {
                        // Encoding as Base64 to protect Private key while encrypting
                        swEncrypt.Write(Convert.ToBase64String(data));
                    }
                    // Disposing the writer and CryptoStream first flushes the final padded block.
                    // ToArray still works on the closed MemoryStream.
                    return msEncrypt.ToArray();
                }
            }
        }

        /// <summary>
        /// Encrypt a string with AES encryption.
        /// </summary>
        /// <param name="plainTextBytes">The plaintext.</param>
        /// <param name="passPhrase">The password.</param>
        /// <param name="initVectorBytes">The initialization vector.</param>
        /// <param name="saltValueBytes">The salt.</param>
        /// <returns>The encrypted string.</returns>
        private static byte[] EncryptWithAes(byte[] plainTextBytes, string passPhrase, byte[] initVectorBytes, byte[] saltValueBytes)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(passPhrase, saltValueBytes, 1000, HashAlgorithmName.SHA512))
            {
                byte[] keyBytes = pbkdf2.GetBytes(32);

                using (var aes = Aes.Create())
                {
                    aes.KeySize = 256;
                    aes.Key = keyBytes;
                    aes.IV = initVectorBytes;
                    // Padding stays at the Aes default, PKCS7. The IV must be 16 bytes or the
                    // setter throws, and exceptions here are not wrapped in EncryptionException.
                    aes.Mode = CipherMode.CBC;

                    // Perform AES encryption
                    using (var ms = new MemoryStream())
                    using (var cryptoStream = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                        // Writes the padded last block before ms is read. Without it, the output
                        // would be up to 16 bytes short.
                        cryptoStream.FlushFinalBlock();
                        return ms.ToArray();
                    }
                }
            }
        }
        #endregion
    }
}
