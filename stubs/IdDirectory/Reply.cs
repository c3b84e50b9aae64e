// Replacement for the ID-directory service: a reply decided while holding the directory's lock
// and written after it is released.
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace IdDirectory.Stub
{
    public sealed class Reply
    {
        public const string MergedIntoHeaderName = "X-Merged-Into";

        public Reply(int statusCode, JToken body = null, string mergedInto = null)
        {
            StatusCode = statusCode;
            Body = body;
            MergedInto = mergedInto;
        }

        public int StatusCode { get; }

        public JToken Body { get; }

        public string MergedInto { get; }

        public static Reply NotFound(string id) => new Reply(StatusCodes.Status404NotFound);

        public static Reply Conflict(string message) => new Reply(StatusCodes.Status409Conflict, new JObject { ["message"] = message });

        public static Reply BadRequest(string message, string key, string value)
            => new Reply(StatusCodes.Status400BadRequest, new JObject
            {
                ["message"] = message,
                ["details"] = new JArray(new JObject { ["key"] = key, ["value"] = value })
            });

        public Task WriteAsync(HttpContext context)
        {
            if (MergedInto != null)
            {
                context.Response.Headers[MergedIntoHeaderName] = MergedInto;
            }

            return Json.WriteAsync(context, StatusCode, Body);
        }
    }
}
