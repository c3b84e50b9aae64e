/*
 * Contract for getting an Azure AD token for a resource from client id and secret credentials.
 */
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Microsoft.IdentityModel.Clients.ActiveDirectory;

namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public interface IActiveDirectoryTokenProvider
    {
        Task<AuthenticationResult> AcquireTokenAsync(string resource, ClientCredentials clientCredentials);
    }
}
