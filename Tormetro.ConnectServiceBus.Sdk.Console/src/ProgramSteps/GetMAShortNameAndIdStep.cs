/*
 * Finds the Azure AD application registered under the given client id and stores its display name
 * in ProgramState.MAShortNameAndId, which becomes the certificate subject. It authenticates with
 * the client id and secret from the arguments, gets a token for the Graph resource and queries the
 * tenant's applications filtered by AppId.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Microsoft.Azure.ActiveDirectory.GraphClient;
using Microsoft.Azure.ActiveDirectory.GraphClient.Extensions;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class GetMAShortNameAndIdStep : IProgramStep
    {
        private async Task<IApplication> GetApplication(string clientId, string secretKey)
        {
            var clientCredentials = new ClientCredentials(clientId, secretKey);
            var tokenProvider = new ActiveDirectoryTokenProvider(ActiveDirectoryConfiguration.Instance, ActiveDirectoryConfiguration.Tenant);
            var baseServiceUri = new Uri(@"https://graph.windows.net");

            // The token is fetched once, synchronously, and the client's token delegate returns
            // that same value on every call.
            var token =
              tokenProvider.AcquireTokenAsync(baseServiceUri.ToString(), clientCredentials).GetAwaiter().GetResult();


            // The service root is the Graph base URI combined with the tenant name.
            var client = new ActiveDirectoryClient(
                new Uri(baseServiceUri, ActiveDirectoryConfiguration.Tenant),
                () => Task.FromResult(token.AccessToken));

            var applications = await client.Applications
                .Where(app => app.AppId == clientId)
                .ExecuteAsync()
                .ConfigureAwait(false);

            // Takes the first match from the first page only, or null when no application has this
            // AppId.
            return applications.CurrentPage.FirstOrDefault();
        }

        public Task Process(ProgramState state)
        {
            string clientId = state.Arguments.ClientId;
            string secretKey = state.Arguments.SecretKey;

            var app = GetApplication(clientId, secretKey).GetAwaiter().GetResult();

            // When nothing matched, app is null and this throws, and Program reports the run as a
            // failure.
            state.MAShortNameAndId = app.DisplayName;

            return Task.CompletedTask;
        }
    }
}
