// Stand-in for the members of the ADAL client library that the console calls; see README.md.
// Tokens come from RegisteredApplications; an unknown id or a wrong secret is refused with
// AdalServiceException and status 401.
using System;
using System.Threading.Tasks;
using SignIn.Stub;

namespace Microsoft.IdentityModel.Clients.ActiveDirectory
{
    public class ClientCredential
    {
        public ClientCredential(string clientId, string clientSecret)
        {
            ClientId = clientId;
            ClientSecret = clientSecret;
        }

        public string ClientId { get; }

        internal string ClientSecret { get; }
    }

    public class AuthenticationContext
    {
        public AuthenticationContext(string authority)
        {
            Authority = authority;
        }

        public string Authority { get; }

        /// <summary>
        /// The resource argument and the Authority are ignored here, whereas ADAL asks the
        /// authority's token endpoint for a token to that resource.
        /// </summary>
        public Task<AuthenticationResult> AcquireTokenAsync(string resource, ClientCredential clientCredential)
        {
            var token = RegisteredApplications.IssueToken(clientCredential.ClientId, clientCredential.ClientSecret);
            if (token == null)
            {
                throw new AdalServiceException("invalid_client", "The client id or secret is not valid.") { StatusCode = 401 };
            }

            return Task.FromResult(new AuthenticationResult(token));
        }
    }

    public class AuthenticationResult
    {
        internal AuthenticationResult(string accessToken)
        {
            AccessToken = accessToken;
        }

        public string AccessToken { get; }
    }

    public class AdalServiceException : Exception
    {
        public AdalServiceException(string errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; }

        public int StatusCode { get; set; }
    }
}
