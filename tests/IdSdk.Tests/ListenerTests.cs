/*
 * Tests BackgroundListener, which receives a client's messages and routes them to handlers and
 * events. For the end-to-end tests, ListenerFixture starts ServiceBusStub once for the collection,
 * registers three applications through a temporary apps file and uploads each one's public
 * certificate, so clients A, B and C can exchange encrypted messages. The other tests use
 * FakeBusClient, an in-memory queue that records which message ids were deleted or unlocked. Every
 * test drives its listeners through RunUntil, which polls a condition, then cancels the listeners
 * and checks that each one ended by cancellation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using ServiceBus.Stub;
using Tormetro.ConnectId.Sdk;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectId.Sdk.Notifications;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Encryption;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Xunit;

namespace IdSdk.Tests
{
    /// <summary>
    /// The sign-in stand-in reads its applications from a process-wide setting, so these tests run
    /// apart from the parallel ones.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class ListenerCollection : ICollectionFixture<ListenerFixture>
    {
        /// <summary>
        /// The Collection attribute on ListenerTests uses this name, and ICollectionFixture gives
        /// those tests one shared ListenerFixture.
        /// </summary>
        public const string Name = "listener";
    }

    /// <summary>
    /// Two registered applications with their own queue, key and uploaded certificate, and the
    /// service-bus stand-in on a free loopback port.
    /// </summary>
    public class ListenerFixture : IAsyncLifetime
    {
        public const string QueueA = "LSTNAA1_LISTENER";
        public const string QueueB = "LSTNBB2_LISTENER";
        public const string QueueC = "LSTNCC3_LISTENER";

        /// <summary>
        /// A new file name for each fixture keeps separate runs from overwriting one another's apps
        /// file.
        /// </summary>
        private readonly string appsFile = Path.Combine(Path.GetTempPath(), $"listener-apps-{Guid.NewGuid():N}.json");
        private WebApplication bus;

        /// <summary>
        /// The environment is created for the code local, and InitializeAsync replaces its
        /// ServiceUrl once ServiceBusStub is running.
        /// </summary>
        public ConnectServiceBusEnvironment Environment { get; } = ConnectServiceBusEnvironment.Create("local");
        public ClientCredentials CredentialsA { get; } = new ClientCredentials("listener-a", "secret-a");
        public ClientCredentials CredentialsB { get; } = new ClientCredentials("listener-b", "secret-b");
        public ClientCredentials CredentialsC { get; } = new ClientCredentials("listener-c", "secret-c");
        /// <summary>
        /// Each key is a certificate with its private key; the bus receives only the public part,
        /// and the full certificate goes to the client's memory storage.
        /// </summary>
        public X509Certificate2 KeyA { get; } = CreateKey("A");
        public X509Certificate2 KeyB { get; } = CreateKey("B");
        public X509Certificate2 KeyC { get; } = CreateKey("C");

        public async Task InitializeAsync()
        {
            // The three entries pair each client id and secret with its queue, matching
            // CredentialsA to C and QueueA to C.
            File.WriteAllText(appsFile,
                "[{\"clientId\":\"listener-a\",\"secret\":\"secret-a\",\"displayName\":\"A\",\"queue\":\"" + QueueA + "\"}," +
                "{\"clientId\":\"listener-b\",\"secret\":\"secret-b\",\"displayName\":\"B\",\"queue\":\"" + QueueB + "\"}," +
                "{\"clientId\":\"listener-c\",\"secret\":\"secret-c\",\"displayName\":\"C\",\"queue\":\"" + QueueC + "\"}]");
            // This process-wide setting is made before the bus starts and before the uploads run.
            System.Environment.SetEnvironmentVariable("TORMETRO_SIGNIN_APPS", appsFile);

            bus = await ServiceBusStub.StartAsync();
            // Clients built afterwards from Environment reach the bus on its loopback address.
            Environment.ServiceUrl = ServiceBusStub.BaseUrl(bus);

            // RawData is the DER certificate without the private key, so only each app's public
            // certificate is uploaded.
            await new TormetroConnectServiceBusCertificateClient(Environment, CredentialsA, new NullLogger()).UploadCertificate(KeyA.RawData);
            await new TormetroConnectServiceBusCertificateClient(Environment, CredentialsB, new NullLogger()).UploadCertificate(KeyB.RawData);
            await new TormetroConnectServiceBusCertificateClient(Environment, CredentialsC, new NullLogger()).UploadCertificate(KeyC.RawData);
        }

        public async Task DisposeAsync()
        {
            await bus.StopAsync();
            File.Delete(appsFile);
        }

        /// <summary>
        /// A different key can be passed to build a client whose private key does not match its
        /// uploaded certificate; without one, the matching key is used.
        /// </summary>
        public TormetroConnectServiceBusClient ClientA(X509Certificate2 key = null) =>
            new TormetroConnectServiceBusClient(Environment, CredentialsA, new PrivateKeyMemoryStorage(key ?? KeyA), new NullLogger());

        public TormetroConnectServiceBusClient ClientB(X509Certificate2 key = null) =>
            new TormetroConnectServiceBusClient(Environment, CredentialsB, new PrivateKeyMemoryStorage(key ?? KeyB), new NullLogger());

        /// <summary>
        /// ClientC always needs an explicit key, and the tests call it only with a key that does
        /// not match C's certificate.
        /// </summary>
        public TormetroConnectServiceBusClient ClientC(X509Certificate2 key) =>
            new TormetroConnectServiceBusClient(Environment, CredentialsC, new PrivateKeyMemoryStorage(key), new NullLogger());

        /// <summary>
        /// The validity window starts a day back and lasts 30 days, so each key is valid throughout
        /// a run.
        /// </summary>
        public static X509Certificate2 CreateKey(string name)
        {
            using (var rsa = RSA.Create(2048))
            {
                var request = new CertificateRequest($"CN={name}, O={name}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
            }
        }
    }

    [Collection(ListenerCollection.Name)]
    public class ListenerTests
    {
        private const string ValidId = "1ABCDE2";
        private readonly ListenerFixture fixture;

        public ListenerTests(ListenerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public async Task PersonDetailsRequest_IsAnswered_AndTheReplyIsCachedUnderItsCorrelationId()
        {
            var clientA = fixture.ClientA();
            var clientB = fixture.ClientB();
            var correlationId = Guid.NewGuid().ToString();

            // The requester listens on A's queue, where the reply arrives, and its
            // PersonDetailsReceived handler stores that reply in cache.
            var requester = new BackgroundListener(clientA, new NullLogger()) { PeekLockTimeout = TimeSpan.FromSeconds(1) };
            var cache = new PersonDetailsMemoryCache(TimeSpan.FromMinutes(1));
            var received = new DefaultPersonDetailsReceivedHandler(cache);
            requester.PersonDetailsReceived += received.Handle;

            // The holder listens on B's queue and answers each request through clientB, using
            // XmlProvider's XML.
            var holder = new BackgroundListener(clientB, new NullLogger()) { PeekLockTimeout = TimeSpan.FromSeconds(1) };
            var answer = new DefaultPersonDetailsRequestReceivedHandler(clientB, new XmlProvider());
            // The event handler blocks on HandleAsync, so the request counts as handled only once
            // the reply has been sent, and any send error escapes from the event.
            holder.PersonDetailsRequestReceived += request => answer.HandleAsync(request).GetAwaiter().GetResult();

            // The request has no body; the correlation id and the person id travel as message
            // properties.
            await clientA.Send(ListenerFixture.QueueB, null, ActionTypes.PersonDetailsRequest, new Dictionary<string, string>
            {
                { MessageProperties.CorrelationId, correlationId },
                { MessageProperties.UniqueTormetroId, ValidId }
            });

            // Both listeners run together until the reply can be found under the request's
            // correlation id.
            var details = await RunUntil(() => cache.GetByCorrelationId(correlationId), requester, holder);

            Assert.Equal($"<PersonLocal id=\"{ValidId}\"/>", details.XmlData);
            // The test expects the answering organisation id to be QueueB's name up to its
            // underscore.
            Assert.Equal("LSTNBB2", details.SourceOrganisationId);
        }

        [Fact]
        public async Task Notification_EndToEnd_ValidOneIsHandledAndDeleted_InvalidOneIsUnlocked()
        {
            var clientA = fixture.ClientA();
            // This listener on B has only the merged-notification handler, and MergedRecorder
            // keeps every notification that handler passes on.
            var merged = new MergedRecorder();
            var listener = new BackgroundListener(fixture.ClientB(), new NullLogger(),
                new IMessageHandler[] { new PersonMergedMessageHandler(merged) }) { PeekLockTimeout = TimeSpan.FromSeconds(1) };
            var deliveries = new ConcurrentQueue<string>();
            // The id of every delivery of this action is recorded, so a message delivered again is
            // counted again.
            listener.MessageReceiving += message =>
            {
                if (message.Action == "person-merged-notification") deliveries.Enqueue(message.Id);
            };

            await clientA.Send(ListenerFixture.QueueB, Encoding.UTF8.GetBytes(Merged(ValidId)), "person-merged-notification", null);
            await clientA.Send(ListenerFixture.QueueB, Encoding.UTF8.GetBytes(Merged("bad")), "person-merged-notification", null);

            // The valid one is handled and deleted; the invalid one comes back after its unlock.
            await RunUntil(() => deliveries.Count >= 3 ? merged.Items.SingleOrDefault() : null, listener);

            Assert.Equal(ValidId, merged.Items.Single().PrimaryPersonTORMETROId);
            var ids = deliveries.ToArray();
            // The test expects the deliveries in send order: the valid message first, then the
            // invalid one, then that same invalid message again.
            Assert.NotEqual(ids[0], ids[1]);
            Assert.Equal(ids[1], ids[2]);
        }

        [Fact]
        public async Task MessageTheReceiverCannotDecrypt_ReachesServiceBusExceptionOccurred()
        {
            // ClientC gets a freshly made key that does not match the certificate uploaded for C,
            // so it cannot decrypt messages sent to QueueC.
            var listener = new BackgroundListener(fixture.ClientC(ListenerFixture.CreateKey("other")), new NullLogger())
            {
                PeekLockTimeout = TimeSpan.FromSeconds(1)
            };
            var exceptions = new ConcurrentQueue<Exception>();
            listener.ServiceBusExceptionOccurred += exceptions.Enqueue;

            // Any body and action will do, because the message is expected to fail at decryption;
            // the action is checked afterwards on the exception's message.
            await fixture.ClientA().Send(ListenerFixture.QueueC, Encoding.UTF8.GetBytes("text"), "anything", null);

            var exception = await RunUntil(() => exceptions.OfType<DecryptionException>().FirstOrDefault(), listener);

            Assert.Equal("anything", exception.ServiceBusMessage.Action);
        }

        /// <summary>
        /// The mixed-case action checks that matching ignores case; NotificationBody receives the
        /// lower-cased name, so its switch still picks the right XML.
        /// </summary>
        [Theory]
        [InlineData("person-merged-notification")]
        [InlineData("Person-Name-Changed-Notification")]
        [InlineData("date-of-birth-changed-notification")]
        [InlineData("gender-changed-notification")]
        public async Task EachNotificationAction_ReachesItsHandler_AndIsDeleted(string action)
        {
            var handlers = new NotificationHandlers();
            var client = new FakeBusClient();
            // FakeBusClient avoids the network, and the four handlers record the person id of each
            // notification they receive.
            var listener = new BackgroundListener(client, new NullLogger(), handlers.MessageHandlers());
            var genericMessages = 0;
            listener.GenericMessageReceived += message => genericMessages++;

            // Receive only queues the message, and the listener's next PeekLock returns it.
            var id = client.Receive(action, NotificationBody(action.ToLowerInvariant()));
            await RunUntil(() => client.Deleted.Contains(id) ? id : null, listener);

            Assert.Equal(ValidId, Assert.Single(handlers.Received));
            Assert.Equal(0, genericMessages);
            Assert.Empty(client.Unlocked);
        }

        [Fact]
        public async Task UnknownAction_ReachesGenericMessageReceived_AndIsDeleted()
        {
            var client = new FakeBusClient();
            var listener = new BackgroundListener(client, new NullLogger(), new NotificationHandlers().MessageHandlers());
            var generic = new ConcurrentQueue<Message>();
            listener.GenericMessageReceived += generic.Enqueue;

            // No handler matches this action, so the test expects it to go to
            // GenericMessageReceived and then be deleted.
            var id = client.Receive("something-else", "<x/>");
            await RunUntil(() => client.Deleted.Contains(id) ? id : null, listener);

            Assert.Equal("something-else", Assert.Single(generic).Action);
        }

        [Fact]
        public async Task PersonDetailsRequest_WithoutCorrelationId_IsUnlockedWithoutAskingTheSubscriber()
        {
            var client = new FakeBusClient();
            var listener = new BackgroundListener(client, new NullLogger());
            var requests = 0;
            listener.PersonDetailsRequestReceived += request => requests++;

            // Only the person id is set; without a correlation id, the listener is expected to
            // unlock the request without raising PersonDetailsRequestReceived.
            var id = client.Receive(ActionTypes.PersonDetailsRequest, null, new Dictionary<string, string>
            {
                { MessageProperties.UniqueTormetroId, ValidId }
            });
            await RunUntil(() => client.Unlocked.Contains(id) ? id : null, listener);

            Assert.Equal(0, requests);
        }

        [Fact]
        public async Task FailedReplyToPersonDetailsRequest_ReachesServiceBusExceptionOccurred_AndTheRequestIsDeleted()
        {
            // SendFails makes every Send throw, so the reply sent from inside the event handler
            // fails.
            var client = new FakeBusClient { SendFails = true };
            var listener = new BackgroundListener(client, new NullLogger());
            var answer = new DefaultPersonDetailsRequestReceivedHandler(client, new XmlProvider());
            listener.PersonDetailsRequestReceived += request => answer.HandleAsync(request).GetAwaiter().GetResult();
            var exceptions = new ConcurrentQueue<Exception>();
            listener.ServiceBusExceptionOccurred += exceptions.Enqueue;

            var id = client.Receive(ActionTypes.PersonDetailsRequest, null, new Dictionary<string, string>
            {
                { MessageProperties.UniqueTormetroId, ValidId },
                { MessageProperties.CorrelationId, "c-1" }
            });
            await RunUntil(() => client.Deleted.Contains(id) ? id : null, listener);

            // The send error is expected to reach ServiceBusExceptionOccurred exactly once, while
            // the request is still deleted.
            Assert.Single(exceptions.OfType<TormetroConnectServiceBusException>());
        }

        [Fact]
        public async Task CleanJob_RunsWithTheListener()
        {
            var cache = new CountingCache();
            // With a 20 ms interval the job can run many times within the 20-second limit; the
            // test waits for two cleans.
            var job = new PersonDetailsCacheCleanJob(new PersonDetailsCacheCleanJobSettings(cache) { Interval = TimeSpan.FromMilliseconds(20) });
            // No message handlers are given, and the job is expected to run for as long as
            // RunAsync runs.
            var listener = new BackgroundListener(new FakeBusClient(), new NullLogger(), null, job);

            await RunUntil(() => cache.Cleans >= 2 ? "cleaned" : null, listener);

            // Only Interval is set, so three days is the age the test expects the settings to use
            // by default.
            Assert.Equal(TimeSpan.FromDays(3), cache.LastDuration);
        }

        /// <summary>
        /// Runs the listeners until the condition gives a value (at most 20 s), then stops them.
        /// </summary>
        private static async Task<T> RunUntil<T>(Func<T> condition, params BackgroundListener[] listeners) where T : class
        {
            using (var cancellation = new CancellationTokenSource())
            {
                // Task.Run puts each RunAsync on the thread pool, so a listener that blocks cannot
                // hold up the polling loop below.
                var running = listeners.Select(listener => Task.Run(() => listener.RunAsync(cancellation.Token))).ToArray();
                var deadline = DateTime.UtcNow.AddSeconds(20);
                T result;
                // The condition is checked every 20 ms, about 1000 times within 20 s. At the
                // deadline the loop ends with a null result, so the NotNull assertion fails the
                // test instead of letting it hang.
                while ((result = condition()) == null && DateTime.UtcNow < deadline)
                {
                    await Task.Delay(20);
                }

                cancellation.Cancel();
                foreach (var task in running)
                {
                    // Each listener must end by throwing OperationCanceledException or a subtype
                    // such as TaskCanceledException; a listener that returns normally or throws
                    // anything else makes the test fail.
                    await Assert.ThrowsAnyAsync<OperationCanceledException>(() => task);
                }

                Assert.NotNull(result);
                return result;
            }
        }

        /// <summary>
        /// Only the primary id varies; the other attributes are the same for every merged
        /// notification.
        /// </summary>
        private static string Merged(string primaryId) =>
            $"<PersonMergedNotification PrimaryPersonTORMETROId=\"{primaryId}\" SecondaryPersonTORMETROId=\"3FGHJK4\" ActorName=\"admin\" OperationTimestamp=\"2024-05-01T10:00:00Z\" />";

        /// <summary>
        /// Expects a lower-case action. Any name not matched above gets the gender body, which the
        /// fourth case of the theory relies on.
        /// </summary>
        private static string NotificationBody(string action)
        {
            switch (action)
            {
                case "person-merged-notification":
                    return Merged(ValidId);
                case "person-name-changed-notification":
                    return $"<PersonNameChangedNotification PersonTORMETROId=\"{ValidId}\" ActorName=\"admin\" OperationTimestamp=\"2024-05-01T10:00:00Z\" />";
                case "date-of-birth-changed-notification":
                    return $"<DateOfBirthChangedNotification PersonTORMETROId=\"{ValidId}\" Before=\"1990-01-01T00:00:00\" After=\"1991-02-03T00:00:00\" ActorName=\"admin\" OperationTimestamp=\"2024-05-01T10:00:00Z\" />";
                default:
                    return $"<GenderChangedNotification PersonTORMETROId=\"{ValidId}\" Before=\"male\" After=\"female\" ActorName=\"admin\" OperationTimestamp=\"2024-05-01T10:00:00Z\" />";
            }
        }

        /// <summary>
        /// Answers any request with an element carrying the requested id, which the first test
        /// compares with the cached reply.
        /// </summary>
        private class XmlProvider : IPersonDetailsProvider
        {
            public string GetPersonDetails(PersonDetailsRequest personDetailsRequest) =>
                $"<PersonLocal id=\"{personDetailsRequest.UniqueTormetroId}\"/>";
        }

        /// <summary>
        /// A concurrent queue is used because the handler runs on the listener's task while the
        /// test polls Items.
        /// </summary>
        private class MergedRecorder : IPersonMergedNotificationHandler
        {
            public ConcurrentQueue<PersonMergedNotification> Items { get; } = new ConcurrentQueue<PersonMergedNotification>();

            public void Execute(PersonMergedNotification personMergedNotification) => Items.Enqueue(personMergedNotification);
        }

        /// <summary>
        /// Records the person id of every notification that reaches one of the four handler
        /// interfaces.
        /// </summary>
        private class NotificationHandlers : IPersonMergedNotificationHandler, IPersonNameChangedNotificationHandler,
            IDateOfBirthChangedNotificationHandler, IGenderChangedNotificationHandler
        {
            public ConcurrentQueue<string> Received { get; } = new ConcurrentQueue<string>();

            public IMessageHandler[] MessageHandlers() => new IMessageHandler[]
            {
                new PersonMergedMessageHandler(this),
                new PersonNameChangedMessageHandler(this),
                new DateOfBirthChangedMessageHandler(this),
                new GenderChangedMessageHandler(this)
            };

            public void Execute(PersonMergedNotification notification) => Received.Enqueue(notification.PrimaryPersonTORMETROId);
            public void Execute(PersonNameChangedNotification notification) => Received.Enqueue(notification.PersonTORMETROId);
            public void Execute(DateOfBirthChangedNotification notification) => Received.Enqueue(notification.PersonTORMETROId);
            public void Execute(GenderChangedNotification notification) => Received.Enqueue(notification.PersonTORMETROId);
        }

        private class CountingCache : IPersonDetailsCache
        {
            /// <summary>
            /// Cleans is a field so that Interlocked can increment it; the job may call
            /// DeleteOlderThan while the test thread reads the count.
            /// </summary>
            public int Cleans;
            public TimeSpan LastDuration;

            /// <summary>
            /// Put does nothing, because the test watches only DeleteOlderThan.
            /// </summary>
            public void Put(PersonDetails personDetails)
            {
            }

            public void DeleteOlderThan(TimeSpan duration)
            {
                LastDuration = duration;
                Interlocked.Increment(ref Cleans);
            }
        }

        /// <summary>
        /// An in-memory queue in place of the bus client, recording what the listener deletes and
        /// unlocks.
        /// </summary>
        private class FakeBusClient : ITormetroConnectServiceBusClient
        {
            private readonly ConcurrentQueue<Message> incoming = new ConcurrentQueue<Message>();

            public bool SendFails { get; set; }
            public ConcurrentBag<string> Deleted { get; } = new ConcurrentBag<string>();
            public ConcurrentBag<string> Unlocked { get; } = new ConcurrentBag<string>();

            /// <summary>
            /// Returns the new id so the test can look for it in Deleted or Unlocked.
            /// </summary>
            public string Receive(string action, string content, Dictionary<string, string> properties = null)
            {
                var id = Guid.NewGuid().ToString("N");
                // A null content becomes an empty body and null properties become an empty
                // dictionary, so the listener never sees null for either.
                var message = new Message
                {
                    Action = action,
                    Content = content == null ? new byte[0] : Encoding.UTF8.GetBytes(content),
                    Properties = properties ?? new Dictionary<string, string>()
                };
                message.BrokerProperties["MessageId"] = id;
                // The lock token is built from the id, and the listener is expected to pass it
                // back to Delete or Unlock.
                message.BrokerProperties["LockToken"] = "lock-" + id;
                message.BrokerProperties["Sender"] = "ORG0001_SENDER";
                message.BrokerProperties["ReplyTo"] = "ORG0001_SENDER";
                incoming.Enqueue(message);
                return id;
            }

            public Task Send(string recipient, byte[] content, string action, Dictionary<string, string> properties)
            {
                // With SendFails set, the throw happens at once, before any Task is returned.
                if (SendFails)
                {
                    throw new TormetroConnectServiceBusException($"Queue '{recipient}' does not exist.");
                }

                return Task.CompletedTask;
            }

            /// <summary>
            /// An empty queue waits 10 ms and returns null, so the listener polls without spinning.
            /// The delay throws once the token is cancelled, which lets RunAsync end with the
            /// OperationCanceledException that RunUntil expects.
            /// </summary>
            public async Task<Message> PeekLock(TimeSpan timeout, CancellationToken cancellationToken)
            {
                if (incoming.TryDequeue(out var message))
                {
                    return message;
                }

                await Task.Delay(10, cancellationToken);
                return null;
            }

            /// <summary>
            /// Delete and Unlock record only the message id and ignore the lock token.
            /// </summary>
            public Task Delete(string messageId, string lockToken)
            {
                Deleted.Add(messageId);
                return Task.CompletedTask;
            }

            public Task Unlock(string messageId, string lockToken)
            {
                Unlocked.Add(messageId);
                return Task.CompletedTask;
            }
        }
    }
}
