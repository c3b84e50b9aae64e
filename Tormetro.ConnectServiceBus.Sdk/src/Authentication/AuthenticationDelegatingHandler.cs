/*
 * Attaches a bearer token to each outgoing HTTP request before passing it down the handler chain.
 * The token comes from Microsoft Identity Client through the client-credentials flow. The
 * constructor builds a confidential client application from the client id, tenant and secret, and
 * derives a single scope from the resource. During token acquisition, a service error with status
 * 400 or 401 becomes an AuthenticationException, and any other service error propagates unchanged.
 */
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Identity.Client;

namespace Tormetro.ConnectServiceBus.Sdk.Authentication
{
    public class AuthenticationDelegatingHandler : DelegatingHandler
    {
        private static readonly int[] InvalidCredentialsStatusCodes = {400, 401};
        private readonly IConfidentialClientApplication app;
        private readonly string[] scopes;

        public AuthenticationDelegatingHandler(AuthenticationInformation authenticationInformation)
        {
            app = ConfidentialClientApplicationBuilder
                .Create(authenticationInformation.ClientId)
                .WithTenantId(authenticationInformation.Tenant)
                .WithClientSecret(authenticationInformation.SecretKey)
                .Build();
            // A resource R yields the one scope R/.default, which asks for the permissions already
            // granted to the client for that resource.
            scopes = new[]
            {
                authenticationInformation.Resource + @"/.default"
            };
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The header is obtained on every send, before the inner handler runs. The string from
            // CreateAuthorizationHeader is parsed back into a scheme and a parameter.
            request.Headers.Authorization = AuthenticationHeaderValue.Parse(await GetAuthenticationHeader().ConfigureAwait(false));
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }

        private async Task<string> GetAuthenticationHeader()
        {
            try
            {
                return (await app.AcquireTokenForClient(scopes).ExecuteAsync().ConfigureAwait(false)).CreateAuthorizationHeader();
            }
            catch (MsalServiceException e)
            {
                if (InvalidCredentialsStatusCodes.Contains(e.StatusCode))
                {
                    throw new AuthenticationException("Invalid client information was passed.", e);
                }

                // Any other status code rethrows the original exception with its stack trace
                // intact.
                throw;
            }
        }
    }
}
