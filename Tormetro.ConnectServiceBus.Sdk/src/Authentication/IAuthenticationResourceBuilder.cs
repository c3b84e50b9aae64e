/*
 * Contract that maps a tenant string to a resource URI string.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Authentication
{
    public interface IAuthenticationResourceBuilder
    {
        string BuildResourceUri(string tenant);
    }
}
