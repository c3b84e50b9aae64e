/*
 * Builds authentication resource URIs for the two services. Each instance binds a fixed
 * application name to an environment code. Because the constructor is private, instances come only
 * from ForHashing or ForIdDirectory.
 */
namespace Tormetro.ConnectId.Sdk.Core.Authentication
{
    using Tormetro.ConnectServiceBus.Sdk.Authentication;

    public class ConnectIdAuthenticationResourceBuilder : IAuthenticationResourceBuilder
    {
        private readonly string applicationName;

        private readonly string environmentCode;

        private ConnectIdAuthenticationResourceBuilder(
            string applicationName,
            string environmentCode)
        {
            this.applicationName = applicationName;
            this.environmentCode = environmentCode;
        }

        public static ConnectIdAuthenticationResourceBuilder ForHashing(string environmentCode)
        {
            return new ConnectIdAuthenticationResourceBuilder("hashing", environmentCode);
        }

        public static ConnectIdAuthenticationResourceBuilder ForIdDirectory(string environmentCode)
        {
            return new ConnectIdAuthenticationResourceBuilder("iddirectory", environmentCode);
        }

        public string BuildResourceUri(string tenant)
        {
            // With ForIdDirectory and environment code "dev", this gives "fci-iddirectory-dev",
            // which becomes the https path under the tenant host. A null code is interpolated as
            // empty text, giving "fci-iddirectory-".
            var resourceName = $"fci-{this.applicationName}-{this.environmentCode}";

            return $"https://{tenant}/{resourceName}";
        }
    }
}
