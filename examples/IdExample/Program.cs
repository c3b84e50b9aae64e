// Example program for the ID SDK: builds TormetroConnectIdClient for the ID-directory and
// hashing replacement (stubs/IdDirectory), registers a person and reads it back, then starts a
// background listener for the application's queue on the service-bus replacement (stubs/ServiceBus)
// and declares one domestic transfer to the TMS replacement (stubs/Tms) on the same bus.
//
// Usage: dotnet run --project examples/IdExample -- [base URL of the replacement] [client id] [secret] [service-bus URL]
//   defaults: http://127.0.0.1:5080/, the first application in the TORMETRO_SIGNIN_APPS file, http://127.0.0.1:5081/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk;
using Tormetro.ConnectId.Sdk.Core;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;
using Tormetro.ConnectId.Sdk.Tms;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Encryption;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace IdExample
{
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            var baseUrl = new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:5080/");
            var application = SignIn.Stub.RegisteredApplications.Load().First();
            var credentials = new ClientCredentials(args.Length > 1 ? args[1] : application.ClientId, args.Length > 2 ? args[2] : application.Secret);

            // The integration environment, with its service URLs pointed at the replacement.
            var environment = ConnectIdEnvironment.Create("int");
            environment.HashingServiceUrl = new Uri(baseUrl, "hashing");
            environment.IdDirectoryUrl = new Uri(baseUrl, "iddirectory");

            var client = new TormetroConnectIdClient(environment, credentials, new NullLogger());

            var person = new PersonData(
                new[] { new PersonName("Anna", "Example") },
                new PersonType(new DateTime(1995, 4, 12), "female"));

            try
            {
                var id = await client.RegisterPersonAsync(person, "local-" + Guid.NewGuid().ToString("N")).ConfigureAwait(false);
                Console.WriteLine($"Registered person {id}");

                var stored = await client.GetPersonAsync(id).ConfigureAwait(false);
                Console.WriteLine($"Read back {id}: date of birth {stored.DateOfBirth:yyyy-MM-dd}, gender {stored.Gender}");

                // A listener for the application's queue on the service-bus replacement
                // (stubs/ServiceBus, 4th argument, default http://127.0.0.1:5081/): it answers
                // person-details requests and caches the person details it receives. One request to
                // its own queue shows both.
                var busEnvironment = ConnectServiceBusEnvironment.Create("int");
                busEnvironment.ServiceUrl = new Uri(args.Length > 3 ? args[3] : "http://127.0.0.1:5081/");
                var key = CreateKey(application.DisplayName);
                await new TormetroConnectServiceBusCertificateClient(busEnvironment, credentials, new NullLogger()).UploadCertificate(key.RawData).ConfigureAwait(false);
                var busClient = new TormetroConnectServiceBusClient(busEnvironment, credentials, new PrivateKeyMemoryStorage(key), new NullLogger());
                var tmsCache = new CorrelationIdBasedInMemoryCache<MessageReceived>(TimeSpan.FromMinutes(10));
                var listener = new BackgroundListener(busClient, new NullLogger(), TmsFacadeHandlersFactory.CreateMessageHandlers(tmsCache)) { PeekLockTimeout = TimeSpan.FromSeconds(1) };
                var cache = new PersonDetailsMemoryCache(TimeSpan.FromMinutes(10));
                var answer = new DefaultPersonDetailsRequestReceivedHandler(busClient,
                    new FixedPersonDetailsProvider($"<Person PersonTORMETROId=\"{id}\" DateOfBirth=\"{stored.DateOfBirth:yyyy-MM-dd}\" />"));
                listener.PersonDetailsRequestReceived += request => answer.HandleAsync(request).GetAwaiter().GetResult();
                listener.PersonDetailsReceived += new DefaultPersonDetailsReceivedHandler(cache).Handle;
                listener.ServiceBusExceptionOccurred += e => { if (!(e is OperationCanceledException)) Console.WriteLine($"Listener: {e.Message}"); };

                var correlationId = Guid.NewGuid().ToString();
                var queue = SignIn.Stub.RegisteredApplications.Load().First(a => a.ClientId == credentials.ClientId).Queue;
                await busClient.Send(queue, null, ActionTypes.PersonDetailsRequest, new Dictionary<string, string>
                {
                    { MessageProperties.CorrelationId, correlationId },
                    { MessageProperties.UniqueTormetroId, id }
                }).ConfigureAwait(false);
                var listening = listener.RunWithTimeoutAsync(TimeSpan.FromSeconds(5));

                // One domestic transfer of the person, declared to the TMS replacement; the
                // listener puts the TMS confirmation into tmsCache, where the facade waits for it.
                var tms = new TmsFacade(new TormetroConnectServiceBusClient(busEnvironment, credentials, new PrivateKeyMemoryStorage(key), new NullLogger()),
                    new NullLogger(), customResponseCache: tmsCache);
                var transferId = await tms.DeclareDomesticTransferAndWaitForTransferId(NewDeclaration(id), TimeSpan.FromSeconds(4)).ConfigureAwait(false);
                Console.WriteLine($"Declared domestic transfer of {id}: TMS transfer id {transferId}");

                await listening.ConfigureAwait(false);
                Console.WriteLine($"Person details received under {correlationId}: {cache.GetByCorrelationId(correlationId)?.XmlData}");
                return 0;
            }
            catch (TormetroDuplicatedPersonFoundException e)
            {
                Console.WriteLine($"Not registered: {e.Message}");
                return 1;
            }
        }

        /// <summary>
        /// A permanent transfer of the person between two clubs, with a sell-on fee.
        /// </summary>
        private static DomesticTransferDeclaration NewDeclaration(string personId)
        {
            var player = new PersonLocal("Example", Gender.Female, ISO3166CountryCode.SE, new DateTime(1995, 4, 12),
                ISO316613CountryCode.SE, "Malmo", ISO6392LanguageCode.Swe, ISO3166CountryCode.SE, personId);
            return new DomesticTransferDeclaration("MSG-" + Guid.NewGuid().ToString("N"), player,
                new Club("CLB0001", "ASN0001", "Engaging FC"), new Club("CLB0002", "ASN0001", "Releasing FC"),
                new DateTime(2028, 6, 30), RegistrationLevel.Pro, RegistrationLevel.Pro, TransferNature.Permanent, SellOnFee.Yes);
        }

        /// <summary>
        /// A new key pair with a self-signed certificate, whose public part the listener's
        /// application uploads so that others can encrypt for it.
        /// </summary>
        private static X509Certificate2 CreateKey(string displayName)
        {
            using (var rsa = RSA.Create(2048))
            {
                var request = new CertificateRequest($"CN={displayName}, O={displayName}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            }
        }
    }

    /// <summary>
    /// Answers every person-details request with the same details.
    /// </summary>
    internal class FixedPersonDetailsProvider : IPersonDetailsProvider
    {
        private readonly string details;

        public FixedPersonDetailsProvider(string details)
        {
            this.details = details;
        }

        public string GetPersonDetails(PersonDetailsRequest personDetailsRequest) => details;
    }
}
