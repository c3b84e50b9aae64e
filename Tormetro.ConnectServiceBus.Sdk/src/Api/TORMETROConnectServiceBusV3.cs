namespace Tormetro.ConnectServiceBus.Sdk.Api
{
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Models;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// TORMETRO Connect Service Bus: certificates of queues and encrypted messages between queues.
    /// </summary>
    public class TORMETROConnectServiceBusV3 : Microsoft.Rest.ServiceClient<TORMETROConnectServiceBusV3>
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
        /// Gets the ICertificate.
        /// </summary>
        public virtual ICertificate Certificate { get; private set; }

        /// <summary>
        /// Gets the IMessage.
        /// </summary>
        public virtual IMessage Message { get; private set; }

        /// <summary>
        /// Initializes a new instance of the TORMETROConnectServiceBusV3 class.
        /// </summary>
        /// <param name='handlers'>
        /// Optional. The delegating handlers to add to the http client pipeline.
        /// </param>
        public TORMETROConnectServiceBusV3(params System.Net.Http.DelegatingHandler[] handlers) : base(handlers)
        {
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the TORMETROConnectServiceBusV3 class.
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
        public TORMETROConnectServiceBusV3(System.Uri baseUri, params System.Net.Http.DelegatingHandler[] handlers) : this(handlers)
        {
            if (baseUri == null)
            {
                throw new System.ArgumentNullException("baseUri");
            }
            // Overwrites the default base URI set in Initialize.
            this.BaseUri = baseUri;
        }

        /// <summary>
        /// Initializes client properties.
        /// </summary>
        private void Initialize()
        {
            this.Certificate = new Certificate(this);
            this.Message = new Message(this);
            BaseUri = new System.Uri(string.Format(ConnectServiceBusEnvironment.ServiceUrlPattern, "prod"));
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
        /// Sends one request and types the reply body by its status: the success status gives the
        /// content bytes when the operation returns content (else null), 400 a
        /// BadRequestResponseType, 429 a TooManyRequestsResponseType, any other status the text
        /// received (null when empty). Error statuses are not thrown here; the response handlers
        /// read them.
        /// </summary>
        internal async Task<HttpOperationResponse<object>> SendOperationAsync(
            HttpMethod method,
            string path,
            HttpContent content,
            IDictionary<string, string> headers,
            HttpStatusCode successStatusCode,
            bool successHasContent,
            Dictionary<string, List<string>> customHeaders,
            CancellationToken cancellationToken)
        {
            var baseUrl = this.BaseUri.AbsoluteUri;
            var request = new HttpRequestMessage(method, new Uri(baseUrl + (baseUrl.EndsWith("/") ? string.Empty : "/") + path));
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    // A null value leaves the header out.
                    if (header.Value != null)
                    {
                        request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }
            }

            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    request.Headers.Remove(header.Key);
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            request.Content = content;

            cancellationToken.ThrowIfCancellationRequested();
            var response = await this.HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);

            object body = null;
            if (response.StatusCode == successStatusCode)
            {
                if (successHasContent)
                {
                    body = response.Content == null ? new byte[0] : await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                }
            }
            else
            {
                var responseContent = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!string.IsNullOrWhiteSpace(responseContent))
                {
                    body = ReadErrorBody(response.StatusCode, responseContent);
                }
            }

            return new HttpOperationResponse<object> { Request = request, Response = response, Body = body };
        }

        /// <summary>
        /// Same request; the reply's headers are also read into THeaders.
        /// </summary>
        internal async Task<HttpOperationResponse<object, THeaders>> SendOperationAsync<THeaders>(
            HttpMethod method,
            string path,
            HttpContent content,
            IDictionary<string, string> headers,
            HttpStatusCode successStatusCode,
            bool successHasContent,
            Dictionary<string, List<string>> customHeaders,
            CancellationToken cancellationToken)
        {
            var result = await SendOperationAsync(method, path, content, headers, successStatusCode, successHasContent, customHeaders, cancellationToken).ConfigureAwait(false);
            return new HttpOperationResponse<object, THeaders>
            {
                Request = result.Request,
                Response = result.Response,
                Body = result.Body,
                Headers = result.Response.GetHeadersAsJson().ToObject<THeaders>(JsonSerializer.Create(this.DeserializationSettings))
            };
        }

        internal HttpContent JsonContent(object value)
        {
            return new StringContent(SafeJsonConvert.SerializeObject(value, this.SerializationSettings), Encoding.UTF8, "application/json");
        }

        internal static HttpContent BinaryContent(byte[] value)
        {
            var content = new ByteArrayContent(value ?? new byte[0]);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            return content;
        }

        internal static string Escape(string value) => Uri.EscapeDataString(value ?? string.Empty);

        private object ReadErrorBody(HttpStatusCode statusCode, string responseContent)
        {
            try
            {
                switch ((int)statusCode)
                {
                    case 400:
                        return SafeJsonConvert.DeserializeObject<BadRequestResponseType>(responseContent, this.DeserializationSettings);
                    case 429:
                        return SafeJsonConvert.DeserializeObject<TooManyRequestsResponseType>(responseContent, this.DeserializationSettings);
                }
            }
            catch (JsonException)
            {
                // A body that is not the documented type is kept as the text received.
            }

            return responseContent;
        }

        /// <summary>
        /// Gets a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            return $"BaseUri: {BaseUri}";
        }
    }
}
