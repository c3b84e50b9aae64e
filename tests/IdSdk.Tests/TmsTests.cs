using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using ServiceBus.Stub;
using Tms.Stub;
using Tormetro.ConnectId.Sdk;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;
using Tormetro.ConnectId.Sdk.Tms;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Encryption;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Xunit;

using FirstProRegistration = Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration.FirstProRegistration;
using ProofOfPayment = Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment.ProofOfPayment;

namespace IdSdk.Tests
{
    /// <summary>
    /// The sign-in stand-in reads its applications from a process-wide setting, so these tests run
    /// apart from the parallel ones.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class TmsCollection : ICollectionFixture<TmsFixture>
    {
        public const string Name = "tms";
    }

    [CollectionDefinition(Name, DisableParallelization = true)]
    public class StoppedTmsCollection : ICollectionFixture<StoppedTmsFixture>
    {
        public const string Name = "stopped tms";
    }

    /// <summary>
    /// The service-bus stand-in on a free loopback port, the TMS replacement, and a club
    /// application whose listener puts the TMS confirmations into the cache its TmsFacade reads.
    /// </summary>
    public class TmsFixture : IAsyncLifetime
    {
        private const string ClubQueue = "TMSCLB1_CLUB";

        private readonly string appsFile = Path.Combine(Path.GetTempPath(), $"tms-apps-{Guid.NewGuid():N}.json");
        /// <summary>
        /// Separate tokens let the TMS be stopped at startup while the listener keeps running.
        /// </summary>
        private readonly CancellationTokenSource stopTms = new CancellationTokenSource();
        private readonly CancellationTokenSource stopListener = new CancellationTokenSource();
        private WebApplication bus;
        private Task tms;
        private Task listener;

        public TmsFacade Facade { get; private set; }

        /// <summary>
        /// Overridden to false by StoppedTmsFixture.
        /// </summary>
        protected virtual bool TmsKeepsRunning => true;

        public async Task InitializeAsync()
        {
            // Both applications need entries: the club sends and listens, and the TMS replies
            // under its own queue.
            File.WriteAllText(appsFile,
                "[{\"clientId\":\"tms-club\",\"secret\":\"secret-club\",\"displayName\":\"Club\",\"queue\":\"" + ClubQueue + "\"}," +
                "{\"clientId\":\"tms\",\"secret\":\"secret-tms\",\"displayName\":\"TMS\",\"queue\":\"" + TmsReplacement.Queue + "\"}]");
            System.Environment.SetEnvironmentVariable("TORMETRO_SIGNIN_APPS", appsFile);

            bus = await ServiceBusStub.StartAsync();
            var environment = ConnectServiceBusEnvironment.Create("local");
            environment.ServiceUrl = ServiceBusStub.BaseUrl(bus);

            tms = await TmsReplacement.StartAsync(environment, stopTms.Token);
            // Cancelling and then awaiting ensures the TMS has fully stopped before any test sends
            // a declaration.
            if (!TmsKeepsRunning)
            {
                stopTms.Cancel();
                await tms;
            }

            var credentials = new ClientCredentials("tms-club", "secret-club");
            var key = CreateKey("Club");
            // Uploaded before either client uses the private key of the same certificate.
            await new TormetroConnectServiceBusCertificateClient(environment, credentials, new NullLogger()).UploadCertificate(key.RawData);

            // Entries expire after a minute; the listener writes to this one instance and the
            // facade reads from it.
            var cache = new CorrelationIdBasedInMemoryCache<MessageReceived>(TimeSpan.FromMinutes(1));
            var listenerClient = new TormetroConnectServiceBusClient(environment, credentials, new PrivateKeyMemoryStorage(key), new NullLogger());
            // Runs until stopListener is cancelled; the task is kept so that disposal can await
            // it.
            listener = new BackgroundListener(listenerClient, new NullLogger(), TmsFacadeHandlersFactory.CreateMessageHandlers(cache))
            {
                PeekLockTimeout = TimeSpan.FromSeconds(1)
            }.RunAsync(stopListener.Token);

            // A second client with the same credentials and key sends the declarations.
            var senderClient = new TormetroConnectServiceBusClient(environment, credentials, new PrivateKeyMemoryStorage(key), new NullLogger());
            Facade = new TmsFacade(senderClient, new NullLogger(), customResponseCache: cache);
        }

        public async Task DisposeAsync()
        {
            // For the stopped fixture the TMS token is cancelled a second time, which has no
            // further effect.
            stopTms.Cancel();
            stopListener.Cancel();
            await tms;
            // The listener task may end by throwing OperationCanceledException, so only that
            // exception is swallowed here.
            try
            {
                await listener;
            }
            catch (OperationCanceledException)
            {
                // The listener ends by cancellation.
            }

            await bus.StopAsync();
            File.Delete(appsFile);
        }

        private static X509Certificate2 CreateKey(string name)
        {
            // A 2048-bit RSA key in a certificate valid from a day back to thirty days ahead, so
            // it is already valid even if clocks differ slightly.
            using (var rsa = RSA.Create(2048))
            {
                var request = new CertificateRequest($"CN={name}, O={name}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
            }
        }
    }

    /// <summary>
    /// The TMS replacement uploads its certificate and is stopped before any declaration is sent.
    /// </summary>
    public class StoppedTmsFixture : TmsFixture
    {
        protected override bool TmsKeepsRunning => false;
    }

    [Collection(TmsCollection.Name)]
    public class TmsTests
    {
        /// <summary>
        /// Maximum wait for each TMS reply.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
        private readonly TmsFacade facade;

        public TmsTests(TmsFixture fixture)
        {
            facade = fixture.Facade;
        }

        [Fact]
        public async Task DeclaredTransfer_GetsTheTransferIdOfTheTms_ThatItsProofOfPaymentThenRefersTo()
        {
            // The transfer id the TMS returns goes into the proof of payment, and the replacement
            // is expected to give the payment a larger id.
            var transferId = await facade.DeclareDomesticTransferAndWaitForTransferId(NewDeclaration("CLB0001", "CLB0002"), Timeout);
            var paymentId = await facade.ProvePaymentAndWaitForPaymentId(new ProofOfPayment(transferId), Timeout);

            Assert.True(transferId > 0);
            Assert.True(paymentId > transferId);
        }

        [Fact]
        public async Task SecondFirstProRegistrationOfAPlayer_IsRejected()
        {
            // A random four-character suffix gives each run a new player, so the first
            // registration succeeds and repeating the same object is rejected.
            var registration = new FirstProRegistration(NewPlayer("FPR" + Guid.NewGuid().ToString("N").Substring(0, 4).ToUpperInvariant()), new Club("CLB0001", "ASN0001", "Engaging FC"));

            var registrationId = await facade.DeclareFirstProRegistrationAndWaitForRegistrationId(registration, Timeout);
            var rejected = await Assert.ThrowsAsync<DeclarationRejectedException>(
                () => facade.DeclareFirstProRegistrationAndWaitForRegistrationId(registration, Timeout));

            Assert.True(registrationId > 0);
            Assert.Contains("already has a first professional registration", rejected.Message);
        }

        [Fact]
        public async Task TransferBetweenOneClubAndItself_IsRejected()
        {
            var rejected = await Assert.ThrowsAsync<DeclarationRejectedException>(
                () => facade.DeclareDomesticTransferAndWaitForTransferId(NewDeclaration("CLB0001", "CLB0001"), Timeout));

            Assert.StartsWith("Domestic Transfer Declaration was rejected", rejected.Message);
        }

        private static DomesticTransferDeclaration NewDeclaration(string engagingClub, string releasingClub)
        {
            // The message id is new for each declaration while the player stays fixed.
            var declaration = new DomesticTransferDeclaration("MSG-" + Guid.NewGuid().ToString("N"), NewPlayer("ABC1234"),
                new Club(engagingClub, "ASN0001", "Engaging FC"), new Club(releasingClub, "ASN0001", "Releasing FC"),
                new DateTime(2028, 6, 30), RegistrationLevel.Pro, RegistrationLevel.Pro, TransferNature.Permanent, SellOnFee.Yes);
            return declaration;
        }

        internal static PersonLocal NewPlayer(string tormetroId) =>
            new PersonLocal("Berg", Gender.Female, ISO3166CountryCode.SE, new DateTime(1998, 4, 21),
                ISO316613CountryCode.SE, "Malmo", ISO6392LanguageCode.Swe, ISO3166CountryCode.SE, tormetroId);
    }

    [Collection(StoppedTmsCollection.Name)]
    public class StoppedTmsTests
    {
        private readonly TmsFacade facade;

        public StoppedTmsTests(StoppedTmsFixture fixture)
        {
            facade = fixture.Facade;
        }

        [Fact]
        public async Task DeclarationToAStoppedTms_RaisesResponseNotReceived_AfterTheTimeout()
        {
            var started = DateTime.UtcNow;

            // After a two-second wait with no reply, the exception still carries the correlation
            // id of the message sent, and the elapsed time shows the full timeout passed.
            var exception = await Assert.ThrowsAsync<ResponseNotReceivedException>(
                () => facade.ProvePaymentAndWaitForPaymentId(new ProofOfPayment(1), TimeSpan.FromSeconds(2)));

            Assert.False(string.IsNullOrEmpty(exception.CorrelationId));
            Assert.True(DateTime.UtcNow - started >= TimeSpan.FromSeconds(2));
        }

        [Fact]
        public async Task ReplyCachedDuringTheLastPollingInterval_IsStillTaken()
        {
            // The provider answers only on its second look, and the wait is 100 ms. The reply is
            // still expected, so the awaiter must look once more when the wait ends.
            var awaiter = new CachePollingResponseAwaitersFactory(300).CreateAwaiter(new ReplyOnSecondLook());

            Assert.Equal("reply", await awaiter.WaitForResponse(TimeSpan.FromMilliseconds(100), "c-1"));
        }

        private class ReplyOnSecondLook : ICorrelationIdBasedItemProvider<string>
        {
            private int looks;

            /// <summary>
            /// Counts every call: the first returns null and every later one returns the reply.
            /// </summary>
            public string GetByCorrelationId(string correlationId) => ++looks > 1 ? "reply" : null;
        }
    }
}
