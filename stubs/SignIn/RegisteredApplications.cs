// Stand-in for the sign-in service (token issuing and the directory's application list); see README.md.
// It knows the registered applications from one JSON file named by the environment variable
// TORMETRO_SIGNIN_APPS: [{"clientId": "...", "secret": "...", "displayName": "...", "queue": "..."}].
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace SignIn.Stub
{
    public class RegisteredApplication
    {
        public string ClientId { get; set; }
        public string Secret { get; set; }
        public string DisplayName { get; set; }
        public string Queue { get; set; }
    }

    public static class RegisteredApplications
    {
        public const string SettingName = "TORMETRO_SIGNIN_APPS";

        public static IReadOnlyList<RegisteredApplication> Load()
        {
            var path = Environment.GetEnvironmentVariable(SettingName);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new InvalidOperationException($"Set {SettingName} to the JSON file of registered applications.");
            }

            return JsonConvert.DeserializeObject<List<RegisteredApplication>>(File.ReadAllText(path)) ?? new List<RegisteredApplication>();
        }

        /// <summary>Issues a token for a listed id and secret; null for any other pair.</summary>
        public static string IssueToken(string clientId, string secret)
        {
            var app = Load().FirstOrDefault(a => a.ClientId == clientId && a.Secret == secret);
            return app == null ? null : app.ClientId + "." + Sign(app);
        }

        /// <summary>The application a token was issued to; null when the token is not valid.</summary>
        public static RegisteredApplication Validate(string token)
        {
            var dot = token?.LastIndexOf('.') ?? -1;
            if (dot <= 0)
            {
                return null;
            }

            var app = Load().FirstOrDefault(a => a.ClientId == token.Substring(0, dot));
            return app != null && Sign(app) == token.Substring(dot + 1) ? app : null;
        }

        private static string Sign(RegisteredApplication app)
        {
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(app.Secret)))
            {
                return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(app.ClientId))).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
