namespace Tormetro.ConnectId.Sdk.Core.Api
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Models;
    using Newtonsoft.Json;

    /// <summary>
    /// One HTTP request of an operation group. The request body goes out as JSON; the reply body is
    /// read as the type named for its status code, so callers can tell replies apart by type
    /// (HttpOperationResponseExtensions and the error handlers do). A status with no type named
    /// keeps its body as the plain text received, or null when there is none.
    /// </summary>
    internal class ApiOperation
    {
        private readonly HttpMethod method;
        private readonly string path;
        private readonly List<KeyValuePair<string, string>> query = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<string, string> headers = new Dictionary<string, string>();

        /// <summary>
        /// 400 and 429 replies carry the same body for every operation.
        /// </summary>
        private readonly Dictionary<HttpStatusCode, Type> bodyTypes = new Dictionary<HttpStatusCode, Type>
        {
            { HttpStatusCode.BadRequest, typeof(BadRequestResponseType) },
            { (HttpStatusCode)429, typeof(TooManyRequestsResponseType) }
        };

        private object body;

        /// <param name="method">HTTP method</param>
        /// <param name="path">Path relative to the service's base URI; values in it must be escaped
        /// with Escape.</param>
        public ApiOperation(HttpMethod method, string path)
        {
            this.method = method;
            this.path = path;
        }

        public static string Escape(string value) => Uri.EscapeDataString(value ?? string.Empty);

        /// <summary>
        /// A required parameter that is null fails before any request is sent.
        /// </summary>
        public static void Required(object value, string name)
        {
            if (value == null)
            {
                throw new Microsoft.Rest.ValidationException(ValidationRules.CannotBeNull, name);
            }
        }

        public ApiOperation WithBody(object requestBody)
        {
            body = requestBody;
            return this;
        }

        /// <summary>
        /// A null value leaves the parameter out.
        /// </summary>
        public ApiOperation WithQuery(string name, object value)
        {
            if (value != null)
            {
                // Booleans go as true/false, the way the service reads them.
                var queryValue = value is bool boolValue ? (boolValue ? "true" : "false") : value.ToString();
                query.Add(new KeyValuePair<string, string>(name, queryValue));
            }

            return this;
        }

        /// <summary>
        /// A null or empty value leaves the header out.
        /// </summary>
        public ApiOperation WithHeader(string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                headers[name] = value;
            }

            return this;
        }

        public ApiOperation Reads<T>(HttpStatusCode statusCode)
        {
            bodyTypes[statusCode] = typeof(T);
            return this;
        }

        public async Task<HttpOperationResponse<object>> SendAsync(
            HttpClient httpClient,
            Uri baseUri,
            JsonSerializerSettings serializationSettings,
            JsonSerializerSettings deserializationSettings,
            Dictionary<string, List<string>> customHeaders,
            CancellationToken cancellationToken)
        {
            var request = new HttpRequestMessage(method, BuildUri(baseUri));
            foreach (var header in headers)
            {
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    request.Headers.Remove(header.Key);
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            if (body != null)
            {
                var content = SafeJsonConvert.SerializeObject(body, serializationSettings);
                request.Content = new StringContent(content, Encoding.UTF8, "application/json");
            }

            cancellationToken.ThrowIfCancellationRequested();
            var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            var responseContent = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);

            object responseBody = null;
            if (!string.IsNullOrWhiteSpace(responseContent))
            {
                if (bodyTypes.TryGetValue(response.StatusCode, out var bodyType))
                {
                    try
                    {
                        responseBody = JsonConvert.DeserializeObject(responseContent, bodyType, deserializationSettings);
                    }
                    catch (JsonException ex)
                    {
                        request.Dispose();
                        response.Dispose();
                        throw new SerializationException("Unable to deserialize the response.", responseContent, ex);
                    }
                }
                else
                {
                    responseBody = responseContent;
                }
            }

            return new HttpOperationResponse<object> { Request = request, Response = response, Body = responseBody };
        }

        /// <summary>
        /// Same request; the reply's headers are also read into THeaders.
        /// </summary>
        public async Task<HttpOperationResponse<object, THeaders>> SendAsync<THeaders>(
            HttpClient httpClient,
            Uri baseUri,
            JsonSerializerSettings serializationSettings,
            JsonSerializerSettings deserializationSettings,
            Dictionary<string, List<string>> customHeaders,
            CancellationToken cancellationToken)
        {
            var result = await SendAsync(httpClient, baseUri, serializationSettings, deserializationSettings, customHeaders, cancellationToken).ConfigureAwait(false);
            return new HttpOperationResponse<object, THeaders>
            {
                Request = result.Request,
                Response = result.Response,
                Body = result.Body,
                Headers = result.Response.GetHeadersAsJson().ToObject<THeaders>(JsonSerializer.Create(deserializationSettings))
            };
        }

        private Uri BuildUri(Uri baseUri)
        {
            var baseUrl = baseUri.AbsoluteUri;
            var url = baseUrl + (baseUrl.EndsWith("/") ? string.Empty : "/") + path;
            if (query.Count > 0)
            {
                url += "?" + string.Join("&", query.Select(x => Escape(x.Key) + "=" + Escape(x.Value)));
            }

            return new Uri(url);
        }
    }
}
