// Stand-in for the members of the MSAL client library that the service-bus SDK calls; see README.md.
// Tokens come from RegisteredApplications; an unknown id or a wrong secret is refused with
// MsalServiceException and status 401.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SignIn.Stub;

namespace Microsoft.Identity.Client
{
    public interface IConfidentialClientApplication
    {
        AcquireTokenForClientParameterBuilder AcquireTokenForClient(IEnumerable<string> scopes);
    }

    public class ConfidentialClientApplicationBuilder : IConfidentialClientApplication
    {
        private readonly string clientId;
        private string secret;

        private ConfidentialClientApplicationBuilder(string clientId)
        {
            this.clientId = clientId;
        }

        public static ConfidentialClientApplicationBuilder Create(string clientId) => new ConfidentialClientApplicationBuilder(clientId);

        /// <summary>
        /// The tenant id is ignored here, whereas in MSAL it selects the tenant whose authority
        /// issues the tokens.
        /// </summary>
        public ConfidentialClientApplicationBuilder WithTenantId(string tenantId) => this;

        public ConfidentialClientApplicationBuilder WithClientSecret(string clientSecret)
        {
            secret = clientSecret;
            return this;
        }

        /// <summary>
        /// This stub's Build returns the builder itself, whereas MSAL builds a separate application
        /// object.
        /// </summary>
        public IConfidentialClientApplication Build() => this;

        /// <summary>
        /// The scopes are ignored here, whereas MSAL requests the token for them.
        /// </summary>
        public AcquireTokenForClientParameterBuilder AcquireTokenForClient(IEnumerable<string> scopes) =>
            new AcquireTokenForClientParameterBuilder(clientId, secret);
    }

    public class AcquireTokenForClientParameterBuilder
    {
        private readonly string clientId;
        private readonly string secret;

        internal AcquireTokenForClientParameterBuilder(string clientId, string secret)
        {
            this.clientId = clientId;
            this.secret = secret;
        }

        public Task<AuthenticationResult> ExecuteAsync()
        {
            var token = RegisteredApplications.IssueToken(clientId, secret);
            if (token == null)
            {
                throw new MsalServiceException("invalid_client", "The client id or secret is not valid.") { StatusCode = 401 };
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

        public string CreateAuthorizationHeader() => "Bearer " + AccessToken;
    }

    public class MsalServiceException : Exception
    {
        public MsalServiceException(string errorCode, string errorMessage) : base(errorMessage)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; }

        public int StatusCode { get; set; }
    }
}
