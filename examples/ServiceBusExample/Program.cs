// Example for the service-bus SDK: two registered applications upload their certificates, the
// first sends an encrypted message to the second's queue, the second peek-locks it, prints the
// decrypted text and deletes it.
//
// dotnet run --project examples/ServiceBusExample -- <senderClientId> <senderSecret> <receiverClientId> <receiverSecret> <receiverQueue> [text]
//
// TORMETRO_SERVICEBUS_URL points the Integration environment at another service URL (the
// service-bus stand-in); unset, the environment's own URL is used.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Encryption;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace ServiceBusExample
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("Usage: <senderClientId> <senderSecret> <receiverClientId> <receiverSecret> <receiverQueue> [text]");
                return 2;
            }

            var environment = ConnectServiceBusEnvironment.Integration;
            var serviceUrl = Environment.GetEnvironmentVariable("TORMETRO_SERVICEBUS_URL");
            if (!string.IsNullOrEmpty(serviceUrl))
            {
                environment.ServiceUrl = new Uri(serviceUrl);
            }

            var logger = new NullLogger();
            var senderCredentials = new ClientCredentials(args[0], args[1]);
            var receiverCredentials = new ClientCredentials(args[2], args[3]);
            var receiverQueue = args[4];
            var text = args.Length > 5 ? args[5] : "Hello from the service-bus example";

            // Each application has its own key pair; the public part is uploaded for its queue.
            var senderKey = await Upload(environment, senderCredentials, logger);
            var receiverKey = await Upload(environment, receiverCredentials, logger);

            var sender = new TormetroConnectServiceBusClient(environment, senderCredentials, new PrivateKeyMemoryStorage(senderKey), logger);
            var receiver = new TormetroConnectServiceBusClient(environment, receiverCredentials, new PrivateKeyMemoryStorage(receiverKey), logger);

            await sender.Send(receiverQueue, Encoding.UTF8.GetBytes(text), "example", null);
            Console.WriteLine($"Sent to {receiverQueue}: {text}");

            var message = await receiver.PeekLock(TimeSpan.FromSeconds(10), CancellationToken.None);
            if (message == null)
            {
                Console.WriteLine("No message arrived.");
                return 1;
            }

            Console.WriteLine($"Received from {message.Sender}: {Encoding.UTF8.GetString(message.Content)}");
            await receiver.Delete(message.Id, message.LockToken);
            Console.WriteLine("Deleted.");
            return 0;
        }

        private static async Task<X509Certificate2> Upload(ConnectServiceBusEnvironment environment, ClientCredentials credentials, ILogger logger)
        {
            using (var rsa = RSA.Create(2048))
            {
                var request = new CertificateRequest($"CN={credentials.ClientId}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
                await new TormetroConnectServiceBusCertificateClient(environment, credentials, logger).UploadCertificate(certificate.Export(X509ContentType.Cert));
                return certificate;
            }
        }
    }
}
