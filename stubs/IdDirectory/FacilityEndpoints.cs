// Replacement for the ID-directory service: the facility operations (routes under /iddirectory).
//
//   GET  facilities/{id}            200 facility | 404
//   POST facilities/duplicates      200 {duplicates}
//   POST facilities?force=          201 {uniqueTormetroId} | 409 {duplicates} unless forced |
//                                   400 when its organisation or parent facility is not registered
//   PUT  facilities?force=          200 facility | 409 {duplicates} unless forced | 400 as above | 404
//   POST facilities/find            200 {facilities (with modifiedAt), totalHits}
// A facility belongs to a registered organisation that is not merged. Matching rules (duplicates,
// find): see OrganisationStore.cs.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace IdDirectory.Stub
{
    internal static class FacilityEndpoints
    {
        private static readonly string[] ContainsFields = { "internationalName", "internationalShortName", "localName", "localShortName" };
        private static readonly string[] EqualFields = { "parentFacilityTORMETROId", "organisationTORMETROId" };

        public static void Map(RouteGroupBuilder directory, DirectoryStore store)
        {
            directory.MapGet("/facilities/{id}", context => PersonEndpoints.Run(context, store, (s, body) => Lookup(s, Json.RouteValue(context, "id"), r => new Reply(200, r.Facility))));
            directory.MapPost("/facilities/duplicates", context => PersonEndpoints.Run(context, store, Duplicates));
            directory.MapPost("/facilities", context => PersonEndpoints.Run(context, store, (s, body) => Register(s, body, Json.Flag(context, "force"))));
            directory.MapPut("/facilities", context => PersonEndpoints.Run(context, store, (s, body) => Update(s, body, Json.Flag(context, "force"))));
            directory.MapPost("/facilities/find", context => PersonEndpoints.Run(context, store, Find));
        }

        private static Reply Lookup(DirectoryStore store, string id, Func<FacilityRecord, Reply> found)
        {
            return id != null && store.Facilities.TryGetValue(id, out var record) ? found(record) : Reply.NotFound(id);
        }

        private static Reply Duplicates(DirectoryStore store, JObject body)
        {
            if (body == null)
            {
                return Reply.BadRequest("The request is not valid.", "facility", "required");
            }

            return new Reply(200, new JObject { ["duplicates"] = new JArray(store.FindFacilityDuplicates(body, null)) });
        }

        private static Reply Register(DirectoryStore store, JObject body, bool force)
        {
            var refused = Refuse(store, body);
            if (refused != null)
            {
                return refused;
            }

            if (!force)
            {
                var duplicates = store.FindFacilityDuplicates(body, null);
                if (duplicates.Count > 0)
                {
                    return new Reply(StatusCodes.Status409Conflict, new JObject { ["duplicates"] = new JArray(duplicates) });
                }
            }

            var record = store.AddFacility(body);
            return new Reply(StatusCodes.Status201Created, new JObject { ["uniqueTormetroId"] = record.Id });
        }

        private static Reply Update(DirectoryStore store, JObject body, bool force)
        {
            return Lookup(store, Json.Text(body, "facilityTORMETROId"), record =>
            {
                var refused = Refuse(store, body);
                if (refused != null)
                {
                    return refused;
                }

                if (!force)
                {
                    var duplicates = store.FindFacilityDuplicates(body, record.Id);
                    if (duplicates.Count > 0)
                    {
                        return new Reply(StatusCodes.Status409Conflict, new JObject { ["duplicates"] = new JArray(duplicates) });
                    }
                }

                record.Facility = (JObject)body.DeepClone();
                record.ModifiedAt = DateTime.UtcNow;
                return new Reply(200, record.Facility);
            });
        }

        /// <summary>
        /// 400 for a body without names, whose organisation is not registered (or merged), or whose
        /// parent facility is not registered.
        /// </summary>
        private static Reply Refuse(DirectoryStore store, JObject body)
        {
            if (string.IsNullOrWhiteSpace(Json.Text(body, "internationalName")) || string.IsNullOrWhiteSpace(Json.Text(body, "localName")))
            {
                return Reply.BadRequest("The request is not valid.", "internationalName, localName", "required");
            }

            var organisationId = Json.Text(body, "organisationTORMETROId");
            if (organisationId == null || !store.Organisations.TryGetValue(organisationId, out var organisation) || organisation.MergedInto != null)
            {
                return Reply.BadRequest("The request is not valid.", "organisationTORMETROId", $"organisation {organisationId} is not registered");
            }

            var parentId = Json.Text(body, "parentFacilityTORMETROId");
            if (parentId != null && !store.Facilities.ContainsKey(parentId))
            {
                return Reply.BadRequest("The request is not valid.", "parentFacilityTORMETROId", $"facility {parentId} is not registered");
            }

            return null;
        }

        private static Reply Find(DirectoryStore store, JObject body)
        {
            body = body ?? new JObject();
            var matches = store.OrderedFacilities()
                .Where(x => DirectoryStore.Matches(x.Facility, x.ModifiedAt, body, ContainsFields, EqualFields))
                .Select(x => (x.Facility, x.ModifiedAt));
            return new Reply(200, DirectoryStore.Page("facilities", matches, body));
        }
    }
}
