/*
 * Tests the console's credential prompts by feeding typed answers through a swapped standard input
 * and reading what was printed. One test checks that an empty ClientId is asked for again. The
 * other starts with a wrong key, checked against the apps file named by TORMETRO_SIGNIN_APPS, and
 * answers the new prompts. It then expects the upload to fail to connect, because
 * TORMETRO_SERVICEBUS_URL points at a closed loopback port.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Console;
using Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps;
using Xunit;

namespace Console.Tests
{
    [Collection(ConsoleCollection.Name)]
    public class CredentialsTests
    {
        /// <summary>The sign-in stand-in's applications: app-1, whose secret is "right".</summary>
        internal const string RegisteredApps = "[{\"clientId\":\"app-1\",\"secret\":\"right\",\"displayName\":\"Test Association\",\"queue\":\"Q1\"}]";

        /// <summary>Runs a step with the given typed answers and returns what it printed.</summary>
        private static string RunWithInput(string input, Action run)
        {
            // Both streams are restored in finally, so an assertion that fails inside run cannot
            // leave the console redirected for the other tests.
            var output = new StringWriter();
            var previousIn = System.Console.In;
            var previousOut = System.Console.Out;
            System.Console.SetIn(new StringReader(input));
            System.Console.SetOut(output);
            try
            {
                run();
            }
            finally
            {
                System.Console.SetIn(previousIn);
                System.Console.SetOut(previousOut);
            }

            return output.ToString();
        }

        /// <summary>
        /// Splitting on the phrase gives one more piece than there are occurrences: with the phrase
        /// present twice, Split returns three pieces, and 3 - 1 = 2.
        /// </summary>
        private static int CountOf(string text, string part) => text.Split(part).Length - 1;

        [Fact]
        public void EmptyClientIdIsAskedAgain()
        {
            var state = new ProgramState { Arguments = new ProgramArguments() };

            // The empty first line answers the ClientId prompt, the second line answers the
            // secret-key prompt, and app-1 answers the repeated ClientId prompt; the test expects
            // this order.
            var output = RunWithInput("\nsecret\napp-1\n", () => new ReadAuthenticationParameters().Process(state).Wait());

            Assert.Equal(2, CountOf(output, "Please provide your 'ClientId'."));
            Assert.Equal("app-1", state.Arguments.ClientId);
            Assert.Equal("secret", state.Arguments.SecretKey);
        }

        [Fact]
        public void BadCredentialsAreSaidAndAskedAgainWithTheEnvironment()
        {
            var apps = Path.GetTempFileName();
            File.WriteAllText(apps, RegisteredApps);
            // A loopback port nothing listens on: the retried upload, now signed in, fails to connect.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding to port 0 lets the system pick a free port, and stopping the listener at
            // once leaves that port with nothing listening.
            var closedUrl = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
            listener.Stop();
            Environment.SetEnvironmentVariable("TORMETRO_SIGNIN_APPS", apps);
            Environment.SetEnvironmentVariable("TORMETRO_SERVICEBUS_URL", closedUrl);
            var state = new ProgramState
            {
                Arguments = new ProgramArguments { ClientId = "app-1", SecretKey = "wrong", EnvironmentCode = "int" },
                Environment = ConnectServiceBusEnvironment.Create("int"),
                CertificateContent = new byte[] { 1, 2, 3 }
            };
            try
            {
                // The answers choose int again, then app-1 with the correct key. ThrowsAny also
                // accepts any subtype of HttpRequestException raised by the failed connection.
                var output = RunWithInput("int\napp-1\nright\n",
                    () => Assert.ThrowsAny<HttpRequestException>(() => new UploadCertificateStep().Process(state).GetAwaiter().GetResult()));

                Assert.Equal(1, CountOf(output, "Provided client credentials are invalid."));
                Assert.Contains("Please choose environment: ", output);
                Assert.Equal("right", state.Arguments.SecretKey);
                // The newly chosen environment is expected to take its URL from
                // TORMETRO_SERVICEBUS_URL.
                Assert.Equal(new Uri(closedUrl), state.Environment.ServiceUrl);
            }
            finally
            {
                // Both process-wide settings are cleared even on failure, so the other tests in
                // the Console collection do not inherit them.
                Environment.SetEnvironmentVariable("TORMETRO_SIGNIN_APPS", null);
                Environment.SetEnvironmentVariable("TORMETRO_SERVICEBUS_URL", null);
                File.Delete(apps);
            }
        }
    }
}
