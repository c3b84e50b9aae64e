namespace Tormetro.ConnectServiceBus.Sdk.Authentication
{
    /// <summary>
    /// What the authentication handler needs to ask for a token: the credentials, the tenant and
    /// the resource the token is for.
    /// </summary>
    public class AuthenticationInformation
    {
        public AuthenticationInformation(IAuthenticationResourceBuilder authenticationResourceBuilder, ClientCredentials clientCredentials, string tenant)
        {
            ClientId = clientCredentials.ClientId;
            SecretKey = clientCredentials.SecretKey;
            Tenant = tenant;
            Resource = authenticationResourceBuilder.BuildResourceUri(tenant);
        }

        public string ClientId { get; }

        public string SecretKey { get; }

        public string Tenant { get; }

        public string Resource { get; }
    }
}
