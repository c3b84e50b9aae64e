// Replacement for the ID-directory and hashing REST services: JSON in and out of the endpoints.
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IdDirectory.Stub
{
    internal static class Json
    {
        /// <summary>
        /// The request body as JSON, with dates left as the strings sent; null when it is empty or
        /// not a JSON object.
        /// </summary>
        public static async Task<JObject> ReadBodyAsync(HttpContext context)
        {
            using (var reader = new StreamReader(context.Request.Body, Encoding.UTF8))
            {
                var text = await reader.ReadToEndAsync().ConfigureAwait(false);
                try
                {
                    return Parse(text) as JObject;
                }
                catch (JsonException)
                {
                    return null;
                }
            }
        }

        public static JToken Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            using (var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None })
            {
                return JToken.ReadFrom(reader);
            }
        }

        public static Task WriteAsync(HttpContext context, int statusCode, JToken body = null)
        {
            context.Response.StatusCode = statusCode;
            if (body == null)
            {
                return Task.CompletedTask;
            }

            context.Response.ContentType = "application/json; charset=utf-8";
            return context.Response.WriteAsync(body.ToString(Formatting.None));
        }

        /// <summary>400 with the body the client reads as BadRequestResponseType.</summary>
        public static Task BadRequestAsync(HttpContext context, string message, params (string Key, string Value)[] details)
        {
            return WriteAsync(context, StatusCodes.Status400BadRequest, new JObject
            {
                ["message"] = message,
                ["details"] = new JArray(details.Select(d => new JObject { ["key"] = d.Key, ["value"] = d.Value }))
            });
        }

        /// <summary>409 with the body the client reads as ConflictResponseType.</summary>
        public static Task ConflictAsync(HttpContext context, string message)
        {
            return WriteAsync(context, StatusCodes.Status409Conflict, new JObject { ["message"] = message });
        }

        public static string Text(JToken token, string name) => token?[name]?.Type == JTokenType.String ? (string)token[name] : token?[name]?.ToString();

        public static bool Flag(HttpContext context, string name) => string.Equals(context.Request.Query[name].ToString(), "true", System.StringComparison.OrdinalIgnoreCase);

        public static string RouteValue(HttpContext context, string name) => context.Request.RouteValues[name]?.ToString();
    }

    internal static class Caller
    {
        public const string ItemKey = "caller";

        /// <summary>
        /// The calling application's name in the directory: its queue, or its client id when it has
        /// no queue.
        /// </summary>
        public static string Name(HttpContext context)
        {
            var app = (SignIn.Stub.RegisteredApplication)context.Items[ItemKey];
            return string.IsNullOrEmpty(app.Queue) ? app.ClientId : app.Queue;
        }
    }
}
