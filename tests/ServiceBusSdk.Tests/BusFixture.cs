/*
 * A shared xUnit fixture for the "bus" collection. It starts the ServiceBusStub server and keeps a
 * JSON file of registered applications, whose path it puts in the process environment before the
 * server starts. Tests call Register to add an application with a new client id, secret and queue
 * name. The file is rewritten under a lock after every change. Environment points a client at the
 * running server, and NewCertificate makes short-lived self-signed certificates for upload and
 * encryption tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;
using ServiceBus.Stub;
using SignIn.Stub;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Xunit;

namespace ServiceBusSdk.Tests
{
    /// <summary>
    /// Starts the service-bus stand-in on a free loopback port and keeps the sign-in stand-in's file
    /// of registered applications in a temp folder; each test registers its own applications, so
    /// their queues (and the certificates cached per queue) never meet.
    /// </summary>
    public sealed class BusFixture : IAsyncLifetime
    {
        /// <summary>
        /// Guards the list together with the rewrite that follows each change. Two unguarded
        /// writers would collide on the same .tmp file.
        /// </summary>
        private readonly object sync = new object();
        private readonly List<RegisteredApplication> applications = new List<RegisteredApplication>();
        /// <summary>
        /// A new folder for each fixture instance, so separate runs never share an apps.json.
        /// DisposeAsync deletes it with everything in it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "bus-tests-" + Guid.NewGuid().ToString("N"));
        private WebApplication stub;

        public Uri BaseUrl { get; private set; }

        public async Task InitializeAsync()
        {
            Directory.CreateDirectory(folder);
            // The path goes into the process environment under RegisteredApplications.SettingName,
            // and an empty list is written, both before the server starts.
            System.Environment.SetEnvironmentVariable(RegisteredApplications.SettingName, Path.Combine(folder, "apps.json"));
            WriteApplications();
            stub = await ServiceBusStub.StartAsync();
            BaseUrl = ServiceBusStub.BaseUrl(stub);
        }

        public async Task DisposeAsync()
        {
            await stub.DisposeAsync();
            Directory.Delete(folder, true);
        }

        public ConnectServiceBusEnvironment Environment()
        {
            // Keeps everything the "int" environment sets, such as its tenant, and only redirects
            // the service URL to the local server.
            var environment = ConnectServiceBusEnvironment.Create("int");
            environment.ServiceUrl = BaseUrl;
            return environment;
        }

        public RegisteredApplication Register(string name)
        {
            // The queue name joins the first seven hex digits of the new client id, upper-cased,
            // to the given name. For example, an id starting 3f9a2c1 registered as "uploader" gets
            // 3F9A2C1_uploader, so two registrations with the same name still get different
            // queues.
            var id = Guid.NewGuid().ToString("N");
            var application = new RegisteredApplication
            {
                ClientId = id,
                Secret = "secret-" + id,
                DisplayName = name,
                Queue = id.Substring(0, 7).ToUpperInvariant() + "_" + name
            };
            lock (sync)
            {
                applications.Add(application);
                WriteApplications();
            }

            return application;
        }

        public void Deregister(RegisteredApplication application)
        {
            lock (sync)
            {
                applications.Remove(application);
                WriteApplications();
            }
        }

        public static ClientCredentials Credentials(RegisteredApplication application) => new ClientCredentials(application.ClientId, application.Secret);

        public static X509Certificate2 NewCertificate(string name)
        {
            using (var rsa = RSA.Create(2048))
            {
                var request = new CertificateRequest($"CN={name}, O={name}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                // Valid from one day ago for thirty days, so the certificate is already valid
                // however the clocks differ.
                return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
            }
        }

        /// <summary>
        /// Written aside and moved over, so the stand-ins never read a half-written file.
        /// </summary>
        private void WriteApplications()
        {
            var path = Path.Combine(folder, "apps.json");
            var temporary = path + ".tmp";
            File.WriteAllText(temporary, JsonConvert.SerializeObject(applications));
            // The overwrite flag is needed because apps.json exists from InitializeAsync onward.
            File.Move(temporary, path, true);
        }
    }

    /// <summary>
    /// Test classes marked [Collection("bus")] share one BusFixture, so the server starts only once
    /// for all of them.
    /// </summary>
    [CollectionDefinition("bus")]
    public class BusCollection : ICollectionFixture<BusFixture>
    {
    }
}
