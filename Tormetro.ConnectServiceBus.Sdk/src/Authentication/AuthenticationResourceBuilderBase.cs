namespace Tormetro.ConnectServiceBus.Sdk.Authentication
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///     Base class for authentication resource builders.
    /// </summary>
    public abstract class AuthenticationResourceBuilderBase : IAuthenticationResourceBuilder
    {
        /// <summary>The mapping initialized</summary>
        private readonly Dictionary<string, string> mapping;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationResourceBuilderBase" /> class.
        /// </summary>
        /// <param name="mapping">The mapping.</param>
        protected AuthenticationResourceBuilderBase(Dictionary<string, string> mapping)
        {
            // A null table fails here at construction instead of later inside BuildResourceUri.
            if (mapping == null)
            {
                throw new ArgumentException("Mapping dictionary cannot be null.");
            }

            this.mapping = mapping;
        }

        /// <summary>
        ///     Builds the resource URI for the given tenant; each builder knows its own service.
        /// </summary>
        public abstract string BuildResourceUri(string tenant);

        /// <summary>
        ///     Builds the resource URI for the given service and tenant.
        /// </summary>
        /// <param name="serviceUri">The service URI.</param>
        /// <param name="tenant">The tenant.</param>
        /// <returns>A string containing the build resource uri.</returns>
        public string BuildResourceUri(Uri serviceUri, string tenant)
        {
            // DnsSafeHost is the lookup key, so the table must be keyed by bare host names: no
            // scheme, port or path. Brackets around IPv6 literals are removed, so the key is the
            // bare address.
            string serviceKey = serviceUri.DnsSafeHost;

            // An unknown host is an error rather than a fallback, so every service host used must
            // appear in the table.
            if (this.mapping.ContainsKey(serviceKey) == false)
            {
                throw new InvalidOperationException(
                    string.Format("Provided mapping dictionary doesn't contain key: {0}.", serviceKey));
            }

            string resource = this.mapping[serviceKey];

            return string.Format("https://{0}/{1}", tenant, resource);
        }
    }
}
