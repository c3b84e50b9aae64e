namespace Tormetro.ConnectServiceBus.Sdk.Authentication
{
    /// <summary>
    /// Builds the resource address of the service bus for one environment.
    /// </summary>
    public class ConnectServiceBusAuthenticationResourceBuilder : IAuthenticationResourceBuilder
    {
        private readonly string environmentCode;

        public ConnectServiceBusAuthenticationResourceBuilder(string environmentCode)
        {
            this.environmentCode = environmentCode;
        }

        public string BuildResourceUri(string tenant)
        {
            var applicationName = $"fci-servicebus-{this.environmentCode}";

            // The tenant is put in as the host with no checks, so it must be a bare host name.
            return $"https://{tenant}/{applicationName}";
        }
    }
}
