/*
 * Encrypts a message body with a fresh random AES key and IV, then has the certificate-based
 * service encrypt that AES key for the target queue, so only the holder of the matching private
 * key can recover the body. EncryptAsync returns the ciphertext plus two Base64 string properties:
 * the encrypted key and the IV. DecryptAsync expects those same properties on the incoming
 * message, unwraps the key through the same service, and then decrypts the body. Both directions
 * share the CBC mode and PKCS7 padding below, so changing either one makes messages written with
 * the old setting unreadable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    public class CertificateBasedCryptographyAlgorithm : ICryptographyAlgorithm
    {
        private readonly ICertificateBasedCryptographyService cryptographyService;
        private readonly ILogger logger;
        /// <summary>
        /// These are the property names under which the wrapped key and the IV travel with the
        /// message, and DecryptAsync looks up exactly these names.
        /// </summary>
        public const string EncryptionKey = "EncryptionKey";
        public const string EncryptionInitializationVectorKey = "EncryptionInitializationVector";

        /// <summary>
        /// MessageCryptographyService stamps this number on each message it encrypts with this
        /// class and routes decryption back here by it.
        /// </summary>
        public int Version => 1;

        /// <summary>
        /// 128 bits gives a 16-byte AES key; decryption does not set a size and uses whatever
        /// length the unwrapped key has.
        /// </summary>
        private static int KeySize => 128;
        private static CipherMode Mode => CipherMode.CBC;
        private static PaddingMode Padding => PaddingMode.PKCS7;

        public CertificateBasedCryptographyAlgorithm(ICertificateBasedCryptographyService cryptographyService, ILogger logger)
        {
            this.cryptographyService = cryptographyService;
            this.logger = logger;
        }

        public async Task<EncryptionResult> EncryptAsync(byte[] data, string queueIdentifier)
        {
            try
            {
                logger.Debug($"Started encryption of message content for queue '{queueIdentifier}' using symmetric algorithm");
                using (var symmetricAlgorithm = new AesManaged())
                {
                    symmetricAlgorithm.KeySize = KeySize;
                    symmetricAlgorithm.Padding = Padding;
                    symmetricAlgorithm.Mode = Mode;
                    // A new key and IV are generated on every call, so no two messages share them;
                    // the IV is sent as plain Base64 next to the wrapped key.
                    symmetricAlgorithm.GenerateKey();
                    symmetricAlgorithm.GenerateIV();
                    var key = symmetricAlgorithm.Key;
                    var initializationVector = symmetricAlgorithm.IV;

                    var transform = symmetricAlgorithm.CreateEncryptor(key, initializationVector);
                    var memoryStream = new MemoryStream();
                    // Disposing the writer and crypto stream before ToArray flushes the final
                    // padded block, so reading the memory stream inside this block would lose it;
                    // for example, 20 input bytes come out as 32 ciphertext bytes.
                    using (var cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
                    using (var writer = new BinaryWriter(cryptoStream))
                    {
                        writer.Write(data);
                    }

                    logger.Debug($"Encrypting provided content using generated key and vector for queue '{queueIdentifier}'");
                    var encryptedData = memoryStream.ToArray();
                    logger.Debug($"Message content encrypted successfully for queue '{queueIdentifier}'");

                    logger.Debug($"Encrypting generated key using asymmetric algorithm for queue '{queueIdentifier}'");
                    // Only the 16-byte AES key goes through the asymmetric step, so message length
                    // has no effect on that step.
                    var encryptedSymmetricKey = await this.cryptographyService.EncryptAsync(key, queueIdentifier).ConfigureAwait(false);
                    logger.Debug($"Key encrypted successfully queue '{queueIdentifier}'");

                    return new EncryptionResult()
                    {
                        Data = encryptedData,
                        Properties = new Dictionary<string, string>()
                        {
                            { EncryptionKey, Convert.ToBase64String(encryptedSymmetricKey) },
                            { EncryptionInitializationVectorKey, Convert.ToBase64String(initializationVector) }
                        },
                    };
                }
            }
            catch (CryptographicException exception)
            {
                // Only CryptographicException is logged and wrapped here; any other exception type
                // passes through unchanged.
                var errorMessage = $"Unable to encrypt content for queue '{queueIdentifier}'";
                this.logger.Error(exception, errorMessage);
                throw new CryptographyException(errorMessage, exception);
            }
        }

        public async Task<byte[]> DecryptAsync(Message message)
        {
            var data = message.Content;
            var properties = message.Properties;

            // A missing value and a blank value are rejected alike, before any Base64 decoding, so
            // the caller gets a DecryptionException that names the absent property.
            if (!properties.ContainsKey(EncryptionKey) || string.IsNullOrWhiteSpace(properties[EncryptionKey]))
            {
                throw new DecryptionException($"Required '{EncryptionKey}' parameter was not found in 'properties' dictionary", message);
            }

            if (!properties.ContainsKey(EncryptionInitializationVectorKey) || string.IsNullOrWhiteSpace(properties[EncryptionInitializationVectorKey]))
            {
                throw new DecryptionException($"Required '{EncryptionInitializationVectorKey}' parameter was not found in 'properties' dictionary", message);
            }

            var base64Key = properties[EncryptionKey];
            var base64InitializationVector = properties[EncryptionInitializationVectorKey];
            // Malformed Base64 makes FromBase64String throw FormatException, which is outside the
            // try below and so is not turned into a DecryptionException.
            var key = Convert.FromBase64String(base64Key);
            var initializationVector = Convert.FromBase64String(base64InitializationVector);

            // The key is unwrapped before the try block, so its failures surface as whatever
            // exception the service throws.
            var decryptedKey = await this.cryptographyService.DecryptAsync(key, message).ConfigureAwait(false);

            try
            {
                using (var aesManaged = new AesManaged())
                {
                    aesManaged.Padding = Padding;
                    aesManaged.Mode = Mode;
                    var transform = aesManaged.CreateDecryptor(decryptedKey, initializationVector);
                    using (var memoryStream = new MemoryStream(data))
                    using (var cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Read))
                    using (var reader = new BinaryReader(cryptoStream))
                    {
                        // With PKCS7 the plaintext is never longer than the ciphertext, so asking
                        // for data.Length bytes reads everything; ReadBytes stops at end of
                        // stream, so 32 ciphertext bytes yield the original 20.
                        return reader.ReadBytes(data.Length);
                    }
                }
            }
            catch (CryptographicException exception)
            {
                throw new DecryptionException($"Unable to decrypt content for provided key: '{base64Key}' and vector: '{base64InitializationVector}'", exception, message);
            }
        }
    }
}
