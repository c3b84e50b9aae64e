/*
 * Checks how ValidateAndProcessEnvironmentStep applies TORMETRO_SERVICEBUS_URL. With the setting
 * present, the int environment keeps the name Integration but uses that URL. Once the setting is
 * cleared, a second run gives Integration's usual URL.
 */
using System;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Console;
using Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps;
using Xunit;

namespace Console.Tests
{
    [Collection(ConsoleCollection.Name)]
    public class EnvironmentSettingTests
    {
        private static ProgramState Process()
        {
            var state = new ProgramState { Arguments = new ProgramArguments { EnvironmentCode = "int" } };
            new ValidateAndProcessEnvironmentStep().Process(state).Wait();
            return state;
        }

        [Fact]
        public void SettingPointsTheServiceBusUrlAtThisMachineAndUnsetChangesNothing()
        {
            Environment.SetEnvironmentVariable("TORMETRO_SERVICEBUS_URL", "http://127.0.0.1:5123/");
            ProgramState pointed;
            try
            {
                pointed = Process();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TORMETRO_SERVICEBUS_URL", null);
            }

            Assert.Equal(new Uri("http://127.0.0.1:5123/"), pointed.Environment.ServiceUrl);
            Assert.Equal("Integration", pointed.Environment.Name);
            // This second Process call runs after the finally block has cleared the setting.
            Assert.Equal(ConnectServiceBusEnvironment.Integration.ServiceUrl, Process().Environment.ServiceUrl);
        }
    }
}
