// Replacement for the TMS: a peer on the service bus that reads its queue 105C3ZB_TMS through the
// service-bus SDK's own client, answers each declaration with the matching confirmation (a new id)
// or with an error when it refuses it, and takes add-player and update-player. Its application is
// the entry of the sign-in stand-in's JSON (TORMETRO_SIGNIN_APPS) whose queue is 105C3ZB_TMS; it
// makes its own key and certificate once per process and uploads the certificate at each start
// (senders keep a queue's certificate process-wide, so a second key in one process would not be
// used). See README.md.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using SignIn.Stub;
using Tormetro.ConnectId.Sdk;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;
using Tormetro.ConnectId.Sdk.Tms;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Encryption;

namespace Tms.Stub
{
    public static class TmsReplacement
    {
        public const string Queue = "105C3ZB_TMS";

        private static X509Certificate2 certificate;

        /// <summary>
        /// Uploads the TMS certificate, then starts listening; the returned task runs until the
        /// token is cancelled.
        /// </summary>
        public static async Task<Task> StartAsync(ConnectServiceBusEnvironment environment, CancellationToken cancellationToken)
        {
            var application = RegisteredApplications.Load().FirstOrDefault(a => a.Queue == Queue)
                ?? throw new InvalidOperationException($"No application with queue {Queue} is listed in {RegisteredApplications.SettingName}.");
            var credentials = new ClientCredentials(application.ClientId, application.Secret);
            var logger = new ConsoleLogger();

            if (certificate == null)
            {
                Interlocked.CompareExchange(ref certificate, CreateCertificate(application.DisplayName), null);
            }

            await new TormetroConnectServiceBusCertificateClient(environment, credentials, logger)
                .UploadCertificate(certificate.Export(X509ContentType.Cert));

            var client = new TormetroConnectServiceBusClient(environment, credentials, new PrivateKeyMemoryStorage(certificate), logger);
            var declarations = new Declarations();
            var deserializer = new TmsMessageDeserializer(new XsdSchemasDirectoryResolver());
            var listener = new BackgroundListener(client, logger, declarations.CreateHandlers(client, deserializer))
            {
                PeekLockTimeout = TimeSpan.FromSeconds(10),
                ExceptionSleepTime = TimeSpan.FromSeconds(1)
            };
            listener.GenericMessageReceived += message => Console.WriteLine($"TMS: ignored message with action '{message.Action}' from {message.Sender}");

            Console.WriteLine($"TMS replacement listening on queue {Queue} at {environment.ServiceUrl}");
            return RunUntilCancelled(listener, cancellationToken);
        }

        private static async Task RunUntilCancelled(BackgroundListener listener, CancellationToken cancellationToken)
        {
            try
            {
                await listener.RunAsync(cancellationToken);
            }
            catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
            {
                Console.WriteLine("TMS replacement stopped");
            }
        }

        private static X509Certificate2 CreateCertificate(string displayName)
        {
            var subject = new X500DistinguishedNameBuilder();
            subject.AddCommonName(Queue);
            subject.AddOrganizationName(displayName);

            var request = new CertificateRequest(subject.Build(), RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        }
    }
}
