/*
 * Shows that ConnectServiceBusEnvironment.Create lower-cases any code and gives the known codes
 * "int" and "prep" their names.
 */
using System;
using Tormetro.ConnectServiceBus.Sdk;
using Xunit;

namespace ServiceBusSdk.Tests
{
    public class ConnectServiceBusEnvironmentTests
    {
        /// <summary>
        /// Dev7 is not a known code, so its Name is just the lower-cased code. The URL and tenant
        /// follow the same rule for all three cases.
        /// </summary>
        [Theory]
        [InlineData("INT", "int", "Integration")]
        [InlineData("prep", "prep", "PreProduction")]
        [InlineData("Dev7", "dev7", "dev7")]
        public void CreateLowerCasesTheCodeAndNamesKnownEnvironments(string code, string expectedCode, string expectedName)
        {
            var environment = ConnectServiceBusEnvironment.Create(code);

            Assert.Equal(expectedCode, environment.Code);
            Assert.Equal(expectedName, environment.Name);
            Assert.Equal(new Uri($"https://bus-apim-{expectedCode}.example/bus"), environment.ServiceUrl);
            Assert.Equal("tenant.example", environment.Tenant);
        }
    }
}
