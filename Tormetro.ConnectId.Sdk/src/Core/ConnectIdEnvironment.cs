/*
 * Describes one deployment target of the service: an environment code, a tenant, two service
 * endpoints built from one URL pattern, and the matching service-bus environment. Create formats
 * both endpoints from the code and picks the service-bus environment, and the five static
 * instances are built through it. The constructor then checks the tenant and parses both URL
 * strings into Uri objects, so a bad string fails when the instance is made, not when it is used.
 */
using Tormetro.ConnectId.Sdk.Core.Enhancements;
using Tormetro.ConnectServiceBus.Sdk;
using System;

namespace Tormetro.ConnectId.Sdk.Core
{
    public class ConnectIdEnvironment
    {
        /// <summary>
        /// Static fields initialise in text order, but Create reads only const fields, which are
        /// compile-time values, so these calls work even though DefaultTenant is declared further
        /// down.
        /// </summary>
        public static readonly ConnectIdEnvironment Integration = Create("int");

        public static readonly ConnectIdEnvironment Hotfix = Create("hfix");

        public static readonly ConnectIdEnvironment Beta = Create("beta");

        public static readonly ConnectIdEnvironment PreProduction = Create("prep");

        public static readonly ConnectIdEnvironment Production = Create("prod");

        private const string DefaultTenant = "connect-tenant.example";

        internal const string ServiceUrlPattern = "https://connect-apim-{0}.example/{1}";

        internal const string HashingApiPath = "hashing";

        internal const string IdDirectoryApiPath = "iddirectory";

        public string Code { get; set; }

        public string Tenant { get; set; }

        public Uri HashingServiceUrl { get; set; }

        public Uri IdDirectoryUrl { get; set; }

        public ConnectServiceBusEnvironment ServiceBusEnvironment { get; set; }

        internal ConnectIdEnvironment(string code, string tenant, string hashingServiceUrl, string idDirectoryUrl, ConnectServiceBusEnvironment serviceBusEnvironment)
        {
            // The tenant is checked before any property is assigned.
            tenant.EnsureNotEmpty(nameof(tenant));

            Code = code;
            Tenant = tenant;
            // new Uri throws for a string that is not a valid absolute URI, so both endpoints are
            // verified at construction.
            HashingServiceUrl = new Uri(hashingServiceUrl);
            IdDirectoryUrl = new Uri(idDirectoryUrl);

            ServiceBusEnvironment = serviceBusEnvironment;
        }

        public static ConnectIdEnvironment Create(string environmentCode)
        {
            var hashingServiceUrl = string.Format(ServiceUrlPattern, environmentCode, HashingApiPath);
            var idDirectoryUrl = string.Format(ServiceUrlPattern, environmentCode, IdDirectoryApiPath);
            ConnectServiceBusEnvironment serviceBusEnv;
            // Only "prep" and "prod" map to the service-bus library's named instances; every other
            // code, including "int", "hfix" and "beta", is passed straight to
            // ConnectServiceBusEnvironment.Create, so this switch rejects no code.
            switch (environmentCode)
            {
                case "prep":
                    serviceBusEnv = ConnectServiceBusEnvironment.PreProduction;
                    break;
                case "prod":
                    serviceBusEnv = ConnectServiceBusEnvironment.Production;
                    break;
                default:
                    serviceBusEnv = ConnectServiceBusEnvironment.Create(environmentCode);
                    break;
            }

            return new ConnectIdEnvironment(environmentCode, DefaultTenant, hashingServiceUrl, idDirectoryUrl, serviceBusEnv);
        }

        public override string ToString()
        {
            // Code is not part of this text, so two environments that differ only in code print
            // the same.
            return $"Tenant: {Tenant}, " +
                   $"HashingServiceUrl: {HashingServiceUrl}, " +
                   $"IdDirectoryUrl: {IdDirectoryUrl}, " +
                   $"ServiceBusEnvironment: {ServiceBusEnvironment}";
        }
    }
}
