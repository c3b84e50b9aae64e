/*
 * Acquires Azure AD access tokens by the client-credentials flow through ADAL. It uses one
 * authority built in the constructor from an instance template and a tenant.
 */
using System.Globalization;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Microsoft.IdentityModel.Clients.ActiveDirectory;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class ActiveDirectoryTokenProvider : IActiveDirectoryTokenProvider
    {
        private readonly AuthenticationContext context;

        public ActiveDirectoryTokenProvider(string instance, string tenant)
        {
            // The tenant fills the {0} placeholder, formatted with the invariant culture.
            context = new AuthenticationContext(string.Format(CultureInfo.InvariantCulture, instance, tenant));
        }

        public async Task<AuthenticationResult> AcquireTokenAsync(string resource,
            ClientCredentials clientCredentials)
        {
            // Maps the SDK's ClientCredentials onto ADAL's ClientCredential. Errors from the token
            // endpoint surface as exceptions from the awaited task.
            return await context
                .AcquireTokenAsync(resource, new ClientCredential(clientCredentials.ClientId, clientCredentials.SecretKey))
                .ConfigureAwait(false);
        }
    }
}
