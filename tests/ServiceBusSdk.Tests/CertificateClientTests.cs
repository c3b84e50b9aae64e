/*
 * Runs the certificate client against the ServiceBusStub server, and each test registers its own
 * applications so that no state carries over. An uploaded certificate comes back for the
 * uploader's queue, and a queue with no upload gives DataNotFoundException. A wrong secret gives
 * AuthenticationException, and a client with no token gives UnauthorizedException.
 */
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Api;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Xunit;

namespace ServiceBusSdk.Tests
{
    [Collection("bus")]
    public class CertificateClientTests
    {
        private readonly BusFixture bus;

        public CertificateClientTests(BusFixture bus)
        {
            this.bus = bus;
        }

        [Fact]
        public async Task UploadedCertificateIsDownloadedForTheCallersQueue()
        {
            var application = bus.Register("uploader");
            var client = new TormetroConnectServiceBusCertificateClient(bus.Environment(), BusFixture.Credentials(application), new NullLogger());
            var certificate = BusFixture.NewCertificate("uploader").Export(X509ContentType.Cert);

            await client.UploadCertificate(certificate);

            // The download must equal the uploaded DER bytes and is fetched by the queue name
            // Register returned, so the upload must be stored under the caller's own queue.
            Assert.Equal(certificate, await client.DownloadCertificate(application.Queue));
        }

        [Fact]
        public async Task QueueWithoutCertificateIsDataNotFound()
        {
            var client = new TormetroConnectServiceBusCertificateClient(bus.Environment(), BusFixture.Credentials(bus.Register("asker")), new NullLogger());

            // "silent" is registered but never uploads, so a download for its queue has nothing to
            // return.
            await Assert.ThrowsAsync<DataNotFoundException>(() => client.DownloadCertificate(bus.Register("silent").Queue));
        }

        [Fact]
        public async Task WrongSecretIsAnAuthenticationError()
        {
            var application = bus.Register("forgetful");
            var client = new TormetroConnectServiceBusCertificateClient(bus.Environment(), new ClientCredentials(application.ClientId, "wrong"), new NullLogger());

            // The one-byte body is not a certificate, so getting this exception shows that sign-in
            // fails before the body matters.
            await Assert.ThrowsAsync<AuthenticationException>(() => client.UploadCertificate(new byte[] { 1 }));
        }

        [Fact]
        public async Task RequestWithoutTokenIsUnauthorized()
        {
            // Built from a factory over the raw V3 API with no credentials, so the request reaches
            // the server without a token.
            var client = new TormetroConnectServiceBusCertificateClient(() => new Certificate(new TORMETROConnectServiceBusV3(bus.BaseUrl)), new NullLogger());

            await Assert.ThrowsAsync<UnauthorizedException>(() => client.UploadCertificate(new byte[] { 1 }));
        }
    }
}
