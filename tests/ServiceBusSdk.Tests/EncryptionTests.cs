/*
 * Encrypts and decrypts message content through MessageCryptographyService, wired to one
 * certificate-based algorithm with a set public certificate and in-memory private keys, without
 * any bus. The cases cover a round trip, decryption with an earlier key kept beside a newer one,
 * and refusal of a missing or unknown encryption version. A last case checks that the public
 * certificate cache keeps every entry under concurrent inserts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Encryption;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Xunit;

namespace ServiceBusSdk.Tests
{
    public class EncryptionTests
    {
        /// <summary>
        /// Returns the same certificate for every queue, so the queue name passed to EncryptAsync
        /// does not affect these tests.
        /// </summary>
        private class FixedPublicCertificateProvider : IPublicCertificateProvider
        {
            private readonly X509Certificate2 certificate;

            public FixedPublicCertificateProvider(X509Certificate2 certificate)
            {
                // Only the public part, as a downloaded certificate has.
                this.certificate = X509CertificateLoader.LoadCertificate(certificate.Export(X509ContentType.Cert));
            }

            public Task<X509Certificate2> GetAsync(string queueIdentifier) => Task.FromResult(certificate);
        }

        /// <summary>
        /// Encryption uses the provider's public certificate and decryption uses privateKeys. These
        /// can come from different certificates, which the earlier-key test relies on.
        /// </summary>
        private static MessageCryptographyService Service(X509Certificate2 recipientCertificate, IPrivateKeyStorage privateKeys)
        {
            var logger = new NullLogger();
            var rsa = new RSACryptographyService(new FixedPublicCertificateProvider(recipientCertificate), privateKeys);
            return new MessageCryptographyService(new[] { new CertificateBasedCryptographyAlgorithm(rsa, logger) }, logger);
        }

        /// <summary>
        /// Turns encryption output into what a receiver gets: the encrypted bytes as content and
        /// the returned properties, including the version, as message properties.
        /// </summary>
        private static Message Received(EncryptionResult result) => new Message { Content = result.Data, Properties = result.Properties };

        [Fact]
        public async Task ContentEncryptedForTheRecipientDecryptsWithItsPrivateKey()
        {
            var certificate = BusFixture.NewCertificate("receiver");
            var service = Service(certificate, new PrivateKeyMemoryStorage(certificate));
            var text = Encoding.UTF8.GetBytes("<person id=\"42\"/>");

            var result = await service.EncryptAsync(text, "QUEUE_A");

            Assert.NotEqual(text, result.Data);
            // The version is stored as the string "1".
            Assert.Equal("1", result.Properties[MessageCryptographyService.EncryptionVersionKey]);
            Assert.Equal(text, await service.DecryptAsync(Received(result)));
        }

        [Fact]
        public async Task ContentEncryptedForAnEarlierCertificateDecryptsWithThePreviousKey()
        {
            var earlier = BusFixture.NewCertificate("earlier");
            var result = await Service(earlier, new PrivateKeyMemoryStorage(earlier)).EncryptAsync(new byte[] { 7, 8, 9 }, "QUEUE_A");

            // The storage holds a newer key as well as the earlier one, and decryption must still
            // find the earlier key the content was encrypted for.
            var service = Service(earlier, new PrivateKeyMemoryStorage(BusFixture.NewCertificate("latest"), earlier));

            Assert.Equal(new byte[] { 7, 8, 9 }, await service.DecryptAsync(Received(result)));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("x")]
        [InlineData("2")]
        public async Task MessageWithoutAKnownEncryptionVersionIsADecryptionError(string version)
        {
            var certificate = BusFixture.NewCertificate("receiver");
            var service = Service(certificate, new PrivateKeyMemoryStorage(certificate));
            var message = Received(await service.EncryptAsync(new byte[] { 1 }, "QUEUE_A"));
            // The version is removed first. For "x" and "2" it is put back with a value decryption
            // does not know, and for null it stays missing.
            message.Properties.Remove(MessageCryptographyService.EncryptionVersionKey);
            if (version != null)
            {
                message.Properties[MessageCryptographyService.EncryptionVersionKey] = version;
            }

            var exception = await Assert.ThrowsAsync<DecryptionException>(() => service.DecryptAsync(message));

            // The exception must carry the very message object that failed.
            Assert.Same(message, exception.ServiceBusMessage);
        }

        [Fact]
        public async Task CertificatesCachedForManyQueuesFromSeveralThreadsAtOnceAreAllKept()
        {
            var cache = new PublicCertificateMemoryCache();

            // A thread of its own each, so they run at once however busy the thread pool is.
            await Task.WhenAll(Enumerable.Range(0, 4).Select(thread => Task.Factory.StartNew(() =>
            {
                // Thread t takes every fourth index starting at t, so the four threads insert
                // 200000 distinct queues between them. Each thread also reads QUEUE_{i/2}, which
                // may not be present yet, so reads mix with writes.
                for (var i = thread; i < 200000; i += 4)
                {
                    cache.InsertAsync($"QUEUE_{i}", new[] { (byte)i }).Wait();
                    cache.GetAsync($"QUEUE_{i / 2}").Wait();
                }
            }, TaskCreationOptions.LongRunning)));

            for (var i = 0; i < 200000; i++)
            {
                // The (byte)i cast wraps, so queue 300 holds byte 44. Contents repeat, but each
                // queue must still hold the entry inserted for it.
                Assert.Equal(new[] { (byte)i }, await cache.GetAsync($"QUEUE_{i}"));
            }
        }
    }
}
