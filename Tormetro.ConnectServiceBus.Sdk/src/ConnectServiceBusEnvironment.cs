/*
 * Describes one service bus deployment target by its code, display name, service URL and tenant.
 * Create builds all four from a code: it fills the URL pattern and looks up a friendly name. The
 * five predefined instances are built through Create when the type initializes, and GetAll hands
 * back those same instances.
 */
using System;
using System.Collections.Generic;

namespace Tormetro.ConnectServiceBus.Sdk
{
    public class ConnectServiceBusEnvironment
    {
        internal const string ServiceUrlPattern = "https://bus-apim-{0}.example/bus";
        private const string DefaultTenant = "tenant.example";

        /// <summary>
        /// Static fields initialize in textual order, so this map must stay above the predefined
        /// instances; if it moved below them, Create would read a null map during type
        /// initialization.
        /// </summary>
        private static readonly IDictionary<string, string> PredefinedEnvironmentsNameMappings = new Dictionary<string, string>
        {
            {"int","Integration"},
            {"hfix","Hotfix"},
            {"beta","Beta"},
            {"prep","PreProduction"},
            {"prod","Production"}
        };

        public static readonly ConnectServiceBusEnvironment Integration = ConnectServiceBusEnvironment.Create("int");
        public static readonly ConnectServiceBusEnvironment Hotfix = ConnectServiceBusEnvironment.Create("hfix");
        public static readonly ConnectServiceBusEnvironment Beta = ConnectServiceBusEnvironment.Create("beta");
        public static readonly ConnectServiceBusEnvironment PreProduction = ConnectServiceBusEnvironment.Create("prep");
        public static readonly ConnectServiceBusEnvironment Production = ConnectServiceBusEnvironment.Create("prod");

        public string Code { get; set; }

        public string Name { get; }

        public Uri ServiceUrl { get; set; }

        public string Tenant { get; set; }

        internal ConnectServiceBusEnvironment(string code, string name, string url, string tenant)
        {
            this.Name = name;
            this.ServiceUrl = new Uri(url);
            this.Tenant = tenant;
            this.Code = code;
        }

        public static IReadOnlyCollection<ConnectServiceBusEnvironment> GetAll()
        {
            // A new array is built on each call, and its order (Beta first) differs from the order
            // of the field declarations.
            return new[] { Beta, Integration, Hotfix, PreProduction, Production };
        }

        public static ConnectServiceBusEnvironment Create(string environmentCode)
        {
            // Lowercasing makes codes case-insensitive, so "PROD" resolves to the "Production"
            // name; a null code throws here.
            environmentCode = environmentCode.ToLower();

            var name = environmentCode;
            var serviceUrl = string.Format(ServiceUrlPattern, environmentCode);

            if (PredefinedEnvironmentsNameMappings.TryGetValue(environmentCode, out var mappedName))
            {
                name = mappedName;
            }

            // Every environment built here, predefined or custom, gets the same default tenant.
            return new ConnectServiceBusEnvironment(environmentCode, name, serviceUrl, DefaultTenant);
        }

        public override string ToString()
        {
            return $"Name: {Name}, ServiceUrl: {ServiceUrl}";
        }
    }
}
