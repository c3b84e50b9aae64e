// Replacement for the hashing service (route under /hashing).
//
//   POST hashes  {lastName, firstName?}  200 [{type, hash, proximityScore}]
//
// Each hash is the Base64 SHA-256 of one spelling of "first|last" (UTF-8):
//   original (as given) 1.0, uppercase 1.0, lowercase 1.0, unaccented lowercase 0.9,
//   permuted lowercase "last|first" 0.8.
// Equal spellings give one hash, kept with its highest score. The service keeps nothing, so a
// "Prefer: read-only" call answers the same as any other.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace IdDirectory.Stub
{
    internal static class HashEndpoints
    {
        public static void Map(RouteGroupBuilder hashing)
        {
            hashing.MapPost("/hashes", async context =>
            {
                var body = await Json.ReadBodyAsync(context).ConfigureAwait(false);
                var lastName = Json.Text(body, "lastName");
                if (string.IsNullOrWhiteSpace(lastName))
                {
                    await Json.BadRequestAsync(context, "The request is not valid.", ("lastName", "required")).ConfigureAwait(false);
                    return;
                }

                await Json.WriteAsync(context, StatusCodes.Status200OK, Compute(lastName, Json.Text(body, "firstName"))).ConfigureAwait(false);
            });
        }

        public static JArray Compute(string lastName, string firstName)
        {
            var first = (firstName ?? string.Empty).Trim();
            var last = lastName.Trim();
            var lower = Join(first, last).ToLowerInvariant();
            var variants = new List<(string Type, string Text, double Score)>
            {
                ("original", Join(first, last), 1.0),
                ("uppercase", Join(first, last).ToUpperInvariant(), 1.0),
                ("lowercase", lower, 1.0),
                ("unaccented", RemoveAccents(lower), 0.9),
                ("permuted", Join(last, first).ToLowerInvariant(), 0.8)
            };

            var result = new JArray();
            foreach (var variant in variants.GroupBy(v => v.Text).Select(g => g.OrderByDescending(v => v.Score).First()))
            {
                result.Add(new JObject
                {
                    ["type"] = variant.Type,
                    ["hash"] = Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(variant.Text))),
                    ["proximityScore"] = variant.Score
                });
            }

            return result;
        }

        private static string Join(string first, string last) => first + "|" + last;

        private static string RemoveAccents(string text)
        {
            var decomposed = text.Normalize(NormalizationForm.FormD);
            var kept = decomposed.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray();
            return new string(kept).Normalize(NormalizationForm.FormC);
        }
    }
}
