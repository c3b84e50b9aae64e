/*
 * Wraps and unwraps short secrets with RSA. Encryption uses the public key of the certificate
 * supplied for the given queue. Decryption tries the newest private key from storage first and
 * then each previous key, so messages encrypted before a key change can still be read. Every
 * failed attempt is kept and reported together if no key works.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    public class RSACryptographyService : ICertificateBasedCryptographyService
    {
        /// <summary>
        /// Both directions use PKCS#1 v1.5 padding, and data encrypted with one padding cannot be
        /// decrypted with another.
        /// </summary>
        private static readonly RSAEncryptionPadding RsaPadding = RSAEncryptionPadding.Pkcs1;
        private readonly IPublicCertificateProvider publicCertificateProvider;
        private readonly IPrivateKeyStorage privateKeyStorage;

        public RSACryptographyService(IPublicCertificateProvider publicCertificateProvider, IPrivateKeyStorage privateKeyStorage)
        {
            this.publicCertificateProvider = publicCertificateProvider ?? throw new ArgumentNullException(nameof(publicCertificateProvider));
            this.privateKeyStorage = privateKeyStorage ?? throw new ArgumentNullException(nameof(privateKeyStorage));
        }

        public async Task<byte[]> EncryptAsync(byte[] data, string queueIdentifier)
        {
            var certificate = await this.publicCertificateProvider.GetAsync(queueIdentifier).ConfigureAwait(false);
            // The certificate is requested from the provider on every call, so any caching depends
            // on the provider.
            var rsa = certificate.GetRSAPublicKey();

            try
            {
                return rsa.Encrypt(data, RsaPadding);
            }
            catch (CryptographicException exception)
            {
                throw new CryptographyException($"Unable to encrypt content using RSA algorithm for queue : '{queueIdentifier}'", exception);
            }
        }

        public async Task<byte[]> DecryptAsync(byte[] key, Message message)
        {
            // Previous keys are requested only when the latest key fails, so a successful first
            // attempt needs a single storage lookup.
            var recentPrivateKeyCert = await this.privateKeyStorage.GetLatestKeyAsync().ConfigureAwait(false);
            var exceptions = new List<Exception>();

            // Try decrypting with the most recent key
            if (TryDecrypt(recentPrivateKeyCert, key, message, out var decryptedKey, out var latestKeyException))
            {
                return decryptedKey;
            }

            // Failures are gathered in attempt order, latest key first, and wrapped together in
            // one AggregateException at the end.
            exceptions.Add(latestKeyException);
            var previousPrivateKeyCerts = await this.privateKeyStorage.GetPreviousKeysAsync().ConfigureAwait(false);

            // If the most recent key could not decrypt the message for some reason, try all other keys
            foreach (var privateKeyCert in previousPrivateKeyCerts)
            {
                // Only a CryptographicException counts as a wrong key and moves on to the next
                // one; a null certificate, or one without an RSA private key, throws from
                // TryDecrypt and ends the whole search.
                if (TryDecrypt(privateKeyCert, key, message, out var result, out var exception))
                {
                    return result;
                }

                exceptions.Add(exception);
            }

            throw new DecryptionException(
                "Could not decrypt the encryption key with any of the private keys.",
                new AggregateException(exceptions),
                message);
        }

        private bool TryDecrypt(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, byte[] key, Message message, out byte[] result, out Exception exception)
        {
            if (certificate == null)
            {
                throw new ArgumentNullException(nameof(certificate));
            }

            #pragma warning disable CA1062 // Validate arguments of public methods
            var rsa = certificate.GetRSAPrivateKey();
            #pragma warning restore CA1062 // Validate arguments of public methods

            if (rsa == null)
            {
                // This case is thrown rather than returned as a failure, so it is not retried with
                // the other keys.
                throw new DecryptionException(
                    $"The private key was expected to be of type 'RSACryptoServiceProvider' but was '{certificate.PrivateKey?.GetType().Name}'.",
                    message);
            }

            try
            {
                result = rsa.Decrypt(key, RsaPadding);
                exception = null;
                return true;
            }
            catch (CryptographicException e)
            {
                // On failure the result is an empty array rather than null, and the exception
                // holds the cause for the aggregate.
                result = new byte[0];
                exception = e;
                return false;
            }
        }
    }
}
