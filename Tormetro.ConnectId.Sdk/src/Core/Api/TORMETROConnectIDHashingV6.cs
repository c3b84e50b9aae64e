namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;

    /// <summary>
    /// TORMETRO Connect ID Hashing SDK for hashing personal information
    /// </summary>
    public class TORMETROConnectIDHashingV6 : Microsoft.Rest.ServiceClient<TORMETROConnectIDHashingV6>, ITORMETROConnectIDHashingV6
    {
        /// <summary>
        /// The base URI of the service.
        /// </summary>
        public System.Uri BaseUri { get; set; }

        /// <summary>
        /// Gets or sets json serialization settings.
        /// </summary>
        public JsonSerializerSettings SerializationSettings { get; private set; }

        /// <summary>
        /// Gets or sets json deserialization settings.
        /// </summary>
        public JsonSerializerSettings DeserializationSettings { get; private set; }

        /// <summary>
        /// Gets the IHash.
        /// </summary>
        public virtual IHash Hash { get; private set; }

        /// <summary>
        /// Initializes a new instance of the TORMETROConnectIDHashingV6 class.
        /// </summary>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        public TORMETROConnectIDHashingV6(params System.Net.Http.DelegatingHandler[] handlers) : base(handlers)
        {
            // Initialize sets the default base URI and JSON settings, so it runs before any
            // constructor body that sets a caller-supplied base URI.
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the TORMETROConnectIDHashingV6 class.
        /// </summary>
        /// <param name='rootHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        public TORMETROConnectIDHashingV6(System.Net.Http.HttpClientHandler rootHandler, params System.Net.Http.DelegatingHandler[] handlers) : base(rootHandler, handlers)
        {
            // Initialize must run here too, because the base-URI constructors chain through this
            // one.
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the TORMETROConnectIDHashingV6 class.
        /// </summary>
        /// <param name='baseUri'>
        /// Optional. The base URI of the service.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public TORMETROConnectIDHashingV6(System.Uri baseUri, params System.Net.Http.DelegatingHandler[] handlers) : this(handlers)
        {
            // Checked after Initialize has run, so the default base URI is already set when the
            // null check throws.
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            // Overwrites the default base URI set in Initialize.
            this.BaseUri = baseUri;
        }

        /// <summary>
        /// Initializes a new instance of the TORMETROConnectIDHashingV6 class.
        /// </summary>
        /// <param name='baseUri'>
        /// Optional. The base URI of the service.
        /// </param>
        /// <param name='rootHandler'>
        /// Optional. The http client handler used to handle http transport.
        /// </param>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null
        /// </exception>
        public TORMETROConnectIDHashingV6(System.Uri baseUri, System.Net.Http.HttpClientHandler rootHandler, params System.Net.Http.DelegatingHandler[] handlers) : this(rootHandler, handlers)
        {
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            // Overwrites the default base URI set in Initialize, so a caller-supplied URI always
            // wins.
            this.BaseUri = baseUri;
        }

        /// <summary>
        /// Initializes client properties.
        /// </summary>
        private void Initialize()
        {
            // The hash operations are given this client, so they share its base URI, pipeline and
            // JSON settings.
            this.Hash = new Hash(this);
            // Default endpoint. Constructors that take a base URI replace it after this line runs.
            BaseUri = new System.Uri("https://digest-service.example");
            // Outgoing bodies are indented JSON with ISO dates in UTC, null properties left out,
            // and time spans written as ISO 8601 durations.
            SerializationSettings = new JsonSerializerSettings
            {
                Formatting = Newtonsoft.Json.Formatting.Indented,
                DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                ContractResolver = new Microsoft.Rest.Serialization.ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter>
                    {
                        new Microsoft.Rest.Serialization.Iso8601TimeSpanConverter()
                    }
            };
            // Reading uses the same date, null and time-span rules as writing, without
            // indentation, so values round-trip unchanged.
            DeserializationSettings = new JsonSerializerSettings
            {
                DateFormatHandling = Newtonsoft.Json.DateFormatHandling.IsoDateFormat,
                DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Utc,
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize,
                ContractResolver = new Microsoft.Rest.Serialization.ReadOnlyJsonContractResolver(),
                Converters = new List<JsonConverter>
                    {
                        new Microsoft.Rest.Serialization.Iso8601TimeSpanConverter()
                    }
            };
        }
        /// <summary>
        /// Gets a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // Shows only the base URI, so logging the client never prints its settings or
            // handlers.
            sb.Append($"BaseUri: {BaseUri}");
            return sb.ToString();
        }
    }
}
