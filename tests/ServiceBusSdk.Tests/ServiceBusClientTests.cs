/*
 * Integration tests that drive the service bus client end to end against a shared bus fixture.
 * Each test builds parties: a registered application with its own uploaded public certificate and
 * a client that decrypts with a private key. Messages then go from sender to receiver through
 * send, peek-lock, unlock and delete. The tests also check how service failures surface as typed
 * exceptions. The "bus" collection gives every test the same injected fixture and keeps these
 * tests from running in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SignIn.Stub;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Encryption;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Xunit;

namespace ServiceBusSdk.Tests
{
    [Collection("bus")]
    public class ServiceBusClientTests
    {
        /// <summary>
        /// Wait bounds peek-locks that expect a message, while Short bounds those that expect none,
        /// so asserting an empty queue costs only a second.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);
        private static readonly TimeSpan Short = TimeSpan.FromSeconds(1);
        private readonly BusFixture bus;

        public ServiceBusClientTests(BusFixture bus)
        {
            this.bus = bus;
        }

        /// <summary>
        /// Registers an application, uploads the public part of uploadedCertificate for its queue,
        /// and gives its bus client decrypting with privateKey (the same certificate unless given).
        /// </summary>
        private async Task<(RegisteredApplication Application, TormetroConnectServiceBusClient Client)> Party(string name, X509Certificate2 privateKey = null)
        {
            var application = bus.Register(name);
            var certificate = BusFixture.NewCertificate(name);
            // The upload must come before anyone sends to this queue, since senders look up this
            // public certificate to encrypt.
            await new TormetroConnectServiceBusCertificateClient(bus.Environment(), BusFixture.Credentials(application), new NullLogger())
                .UploadCertificate(certificate.Export(X509ContentType.Cert));
            var client = new TormetroConnectServiceBusClient(bus.Environment(), BusFixture.Credentials(application),
                new PrivateKeyMemoryStorage(privateKey ?? certificate), new NullLogger());
            return (application, client);
        }

        [Fact]
        public async Task SentMessageIsReceivedDecryptedWithItsSender()
        {
            var sender = await Party("sender");
            var receiver = await Party("receiver");

            // The action and properties travel beside the encrypted content and come back
            // unchanged on the received message.
            await sender.Client.Send(receiver.Application.Queue, Encoding.UTF8.GetBytes("hello"), "person-details",
                new Dictionary<string, string> { { "correlationId", "c-1" } });
            var message = await receiver.Client.PeekLock(Wait, CancellationToken.None);

            Assert.Equal("hello", Encoding.UTF8.GetString(message.Content));
            Assert.Equal("person-details", message.Action);
            Assert.Equal("c-1", message.Properties["correlationId"]);
            Assert.Equal(sender.Application.Queue, message.Sender);
            // No reply queue is passed to Send, and the received ReplyTo equals the sender's
            // queue.
            Assert.Equal(sender.Application.Queue, message.ReplyTo);
            Assert.NotNull(message.Id);
            Assert.NotNull(message.LockToken);
        }

        [Fact]
        public async Task UnlockedMessageIsReceivedAgain()
        {
            var sender = await Party("sender");
            var receiver = await Party("receiver");
            await sender.Client.Send(receiver.Application.Queue, new byte[] { 5 }, "generic", null);

            var first = await receiver.Client.PeekLock(Wait, CancellationToken.None);
            // While the first lock is held, the same message is not handed out again, so this
            // peek-lock ends empty after Short.
            Assert.Null(await receiver.Client.PeekLock(Short, CancellationToken.None));
            await receiver.Client.Unlock(first.Id, first.LockToken);
            var second = await receiver.Client.PeekLock(Wait, CancellationToken.None);

            Assert.Equal(first.Id, second.Id);
            // Unlocking releases the message under its Id, and the re-lock issues a fresh token.
            Assert.NotEqual(first.LockToken, second.LockToken);
            Assert.Equal(new byte[] { 5 }, second.Content);
        }

        [Fact]
        public async Task DeletedMessageIsNotReceivedAgainNorDeletedTwice()
        {
            var sender = await Party("sender");
            var receiver = await Party("receiver");
            // A null body is sent, and it arrives as empty content rather than null.
            await sender.Client.Send(receiver.Application.Queue, null, "generic", null);

            var message = await receiver.Client.PeekLock(Wait, CancellationToken.None);
            await receiver.Client.Delete(message.Id, message.LockToken);

            Assert.Empty(message.Content);
            Assert.Null(await receiver.Client.PeekLock(Short, CancellationToken.None));
            // Once deleted, the same Id and token no longer name a message, so a second delete
            // fails as not found.
            await Assert.ThrowsAsync<DataNotFoundException>(() => receiver.Client.Delete(message.Id, message.LockToken));
        }

        [Fact]
        public async Task MessageTheReceiversKeyCannotDecryptIsADecryptionError()
        {
            var sender = await Party("sender");
            // The receiver uploads its own certificate but decrypts with an unrelated "other" one.
            var receiver = await Party("receiver", BusFixture.NewCertificate("other"));
            await sender.Client.Send(receiver.Application.Queue, new byte[] { 1, 2 }, "generic", null);

            var exception = await Assert.ThrowsAsync<DecryptionException>(() => receiver.Client.PeekLock(Wait, CancellationToken.None));

            // Even when decryption fails, the exception still holds the locked message and its
            // lock token.
            Assert.NotNull(exception.ServiceBusMessage.LockToken);
        }

        [Fact]
        public async Task SendingToAQueueWithoutCertificateIsPublicCertificateNotFound()
        {
            var sender = await Party("sender");

            // "silent" is registered but never uploads a certificate, so the send fails before
            // reaching the queue.
            await Assert.ThrowsAsync<PublicCertificateNotFoundException>(() => sender.Client.Send(bus.Register("silent").Queue, new byte[] { 1 }, "generic", null));
        }

        [Fact]
        public async Task SendingToAQueueThatIsGoneIsQueueNotFound()
        {
            var sender = await Party("sender");
            var leaver = await Party("leaver");
            // Deregistering removes the queue after its certificate was uploaded, so the failure
            // is about the queue, not the certificate.
            bus.Deregister(leaver.Application);

            await Assert.ThrowsAsync<QueueNotFoundException>(() => sender.Client.Send(leaver.Application.Queue, new byte[] { 1 }, "generic", null));
        }

        [Fact]
        public async Task PeekLockTimeoutOutsideTheServiceRangeIsInvalidClientData()
        {
            var receiver = await Party("receiver");

            var exception = await Assert.ThrowsAsync<InvalidClientDataException>(() => receiver.Client.PeekLock(TimeSpan.FromSeconds(61), CancellationToken.None));

            // The service rejects a 61-second timeout, and the first detail of its bad-request
            // response names the offending field.
            Assert.Equal("timeout", exception.BadRequestResponse.Details[0].Key);
        }
    }
}
