/*
 * Holds the Azure AD authority template and the tenant; Tenant fills the {0} slot of Instance.
 */
namespace Tormetro.ConnectServiceBus.Sdk.Console.ProgramSteps
{
    public class ActiveDirectoryConfiguration
    {
        public const string Instance = "https://login.microsoftonline.com/{0}";
        public const string Tenant = "fifaconnect.onmicrosoft.com";
    }
}
