namespace Tormetro.ConnectServiceBus.Sdk.Authentication
{
    /// <summary>
    /// The application's client id and secret, as registered with the sign-in service.
    /// </summary>
    public class ClientCredentials
    {
        public ClientCredentials(string clientId, string secretKey)
        {
            ClientId = clientId;
            SecretKey = secretKey;
        }

        public string ClientId { get; }

        public string SecretKey { get; }
    }
}
