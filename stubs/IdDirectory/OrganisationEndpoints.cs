// Replacement for the ID-directory service: the organisation operations (routes under /iddirectory).
//
//   GET  organisations/{id}                    200 organisation | 301 organisation + X-Merged-Into | 404
//   GET  organisations/{id}/memberAssociation  200 {memberAssociationTORMETROId} | 301 | 404
//   GET  organisations/acting                  200 {organisations} the calling application registered
//   POST organisations/duplicates              200 {duplicates}
//   POST organisations?force=                  201 {uniqueTormetroId} | 409 {duplicates} unless forced |
//                                              400 unknown parent organisation
//   PUT  organisations?force=                  200 organisation | 409 {duplicates} unless forced | 301 | 404
//   POST organisations/merge                   200 primary; the secondary answers 301 afterwards |
//                                              409 {message} when either is merged or both are one
//   POST organisations/unmerge                 200 primary | 409 {message} when not merged into it
//   POST organisations/find                    200 {organisations (with modifiedAt), totalHits}
//   POST organisations/all                     200 [organisations] registered after organisationId
//                                              (from the first when the id names none), batchSize
//                                              of them (1000 when not given)
//   POST organisations/onboardedStatus         200 {nationalAssociations: [{id, onboarded}]} for the
//                                              ids given, or for every national association
// Matching rules (duplicates, find, member association, onboarded): see OrganisationStore.cs.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace IdDirectory.Stub
{
    public sealed partial class IdDirectoryServer
    {
        static partial void MapOrganisationEndpoints(RouteGroupBuilder directory, DirectoryStore store)
        {
            OrganisationEndpoints.Map(directory, store);
            FacilityEndpoints.Map(directory, store);
        }
    }

    internal static class OrganisationEndpoints
    {
        private const int DefaultBatchSize = 1000;

        private static readonly string[] ContainsFields = { "internationalName", "internationalShortName", "localName", "localShortName" };
        private static readonly string[] EqualFields = { "parentOrganisationTORMETROId", "organisationNature" };

        public static void Map(RouteGroupBuilder directory, DirectoryStore store)
        {
            directory.MapGet("/organisations/acting", context =>
            {
                var caller = Caller.Name(context);
                return PersonEndpoints.Run(context, store, (s, body) => new Reply(200, new JObject
                {
                    ["organisations"] = new JArray(s.ActiveOrganisations().Where(x => x.RegisteredBy == caller).Select(x => x.Organisation))
                }));
            });
            directory.MapGet("/organisations/{id}", context => PersonEndpoints.Run(context, store, (s, body) => Lookup(s, Json.RouteValue(context, "id"), r => new Reply(200, r.Organisation))));
            directory.MapGet("/organisations/{id}/memberAssociation", context => PersonEndpoints.Run(context, store, (s, body) => Lookup(s, Json.RouteValue(context, "id"), r => MemberAssociation(s, r))));
            directory.MapPost("/organisations/duplicates", context => PersonEndpoints.Run(context, store, Duplicates));
            directory.MapPost("/organisations", context =>
            {
                var caller = Caller.Name(context);
                return PersonEndpoints.Run(context, store, (s, body) => Register(s, body, Json.Flag(context, "force"), caller));
            });
            directory.MapPut("/organisations", context => PersonEndpoints.Run(context, store, (s, body) => Update(s, body, Json.Flag(context, "force"))));
            directory.MapPost("/organisations/merge", context => PersonEndpoints.Run(context, store, Merge));
            directory.MapPost("/organisations/unmerge", context => PersonEndpoints.Run(context, store, Unmerge));
            directory.MapPost("/organisations/find", context => PersonEndpoints.Run(context, store, Find));
            directory.MapPost("/organisations/all", context => PersonEndpoints.Run(context, store, All));
            directory.MapPost("/organisations/onboardedStatus", context => PersonEndpoints.Run(context, store, Onboarded));
        }

        /// <summary>
        /// 404 for an unknown id, 301 with the organisation and the id it is merged into for a
        /// merged one; otherwise what found answers.
        /// </summary>
        private static Reply Lookup(DirectoryStore store, string id, Func<OrganisationRecord, Reply> found)
        {
            if (id == null || !store.Organisations.TryGetValue(id, out var record))
            {
                return Reply.NotFound(id);
            }

            return record.MergedInto != null
                ? new Reply(StatusCodes.Status301MovedPermanently, record.Organisation, store.PrimaryOf(record).Id)
                : found(record);
        }

        private static Reply MemberAssociation(DirectoryStore store, OrganisationRecord record)
        {
            var memberAssociation = store.MemberAssociationOf(record);
            return memberAssociation == null
                ? Reply.NotFound(record.Id)
                : new Reply(200, new JObject { ["memberAssociationTORMETROId"] = memberAssociation.Id });
        }

        private static Reply Duplicates(DirectoryStore store, JObject body)
        {
            if (body == null)
            {
                return Reply.BadRequest("The request is not valid.", "organisation", "required");
            }

            return new Reply(200, new JObject { ["duplicates"] = new JArray(store.FindOrganisationDuplicates(body, null)) });
        }

        private static Reply Register(DirectoryStore store, JObject body, bool force, string caller)
        {
            var refused = Refuse(store, body);
            if (refused != null)
            {
                return refused;
            }

            if (!force)
            {
                var duplicates = store.FindOrganisationDuplicates(body, null);
                if (duplicates.Count > 0)
                {
                    return new Reply(StatusCodes.Status409Conflict, new JObject { ["duplicates"] = new JArray(duplicates) });
                }
            }

            var record = store.AddOrganisation(body, caller);
            return new Reply(StatusCodes.Status201Created, new JObject { ["uniqueTormetroId"] = record.Id });
        }

        private static Reply Update(DirectoryStore store, JObject body, bool force)
        {
            return Lookup(store, Json.Text(body, "organisationTORMETROId"), record =>
            {
                var refused = Refuse(store, body);
                if (refused != null)
                {
                    return refused;
                }

                if (!force)
                {
                    var duplicates = store.FindOrganisationDuplicates(body, record.Id);
                    if (duplicates.Count > 0)
                    {
                        return new Reply(StatusCodes.Status409Conflict, new JObject { ["duplicates"] = new JArray(duplicates) });
                    }
                }

                record.Organisation = (JObject)body.DeepClone();
                record.ModifiedAt = DateTime.UtcNow;
                return new Reply(200, record.Organisation);
            });
        }

        /// <summary>400 for a body without names or with a parent the directory does not hold.</summary>
        private static Reply Refuse(DirectoryStore store, JObject body)
        {
            if (string.IsNullOrWhiteSpace(Json.Text(body, "internationalName")) || string.IsNullOrWhiteSpace(Json.Text(body, "localName")))
            {
                return Reply.BadRequest("The request is not valid.", "internationalName, localName", "required");
            }

            var parentId = Json.Text(body, "parentOrganisationTORMETROId");
            if (parentId != null && !store.Organisations.ContainsKey(parentId))
            {
                return Reply.BadRequest("The request is not valid.", "parentOrganisationTORMETROId", $"organisation {parentId} is not registered");
            }

            return null;
        }

        private static Reply Merge(DirectoryStore store, JObject body)
        {
            return Pair(store, body, (primary, secondary) =>
            {
                if (primary.MergedInto != null || secondary.MergedInto != null)
                {
                    return Reply.Conflict($"Organisation {(primary.MergedInto != null ? primary.Id : secondary.Id)} is already merged.");
                }

                secondary.MergedInto = primary.Id;
                primary.ModifiedAt = secondary.ModifiedAt = DateTime.UtcNow;
                return new Reply(200, primary.Organisation);
            });
        }

        private static Reply Unmerge(DirectoryStore store, JObject body)
        {
            return Pair(store, body, (primary, secondary) =>
            {
                if (secondary.MergedInto != primary.Id)
                {
                    return Reply.Conflict($"Organisation {secondary.Id} is not merged into {primary.Id}.");
                }

                secondary.MergedInto = null;
                primary.ModifiedAt = secondary.ModifiedAt = DateTime.UtcNow;
                return new Reply(200, primary.Organisation);
            });
        }

        private static Reply Pair(DirectoryStore store, JObject body, Func<OrganisationRecord, OrganisationRecord, Reply> handle)
        {
            var primaryId = Json.Text(body, "primaryOrganisationTORMETROId");
            var secondaryId = Json.Text(body, "secondaryOrganisationTORMETROId");
            if (primaryId == null || !store.Organisations.TryGetValue(primaryId, out var primary))
            {
                return Reply.NotFound(primaryId);
            }

            if (secondaryId == null || !store.Organisations.TryGetValue(secondaryId, out var secondary))
            {
                return Reply.NotFound(secondaryId);
            }

            return primaryId == secondaryId ? Reply.Conflict("The primary and secondary organisation are the same.") : handle(primary, secondary);
        }

        private static Reply Find(DirectoryStore store, JObject body)
        {
            body = body ?? new JObject();
            var matches = store.ActiveOrganisations()
                .Where(x => DirectoryStore.Matches(x.Organisation, x.ModifiedAt, body, ContainsFields, EqualFields))
                .Select(x => (x.Organisation, x.ModifiedAt));
            return new Reply(200, DirectoryStore.Page("organisations", matches, body));
        }

        private static Reply All(DirectoryStore store, JObject body)
        {
            var after = Json.Text(body, "organisationId");
            var start = after != null && store.Organisations.TryGetValue(after, out var first) ? first.Sequence : 0;
            var size = (int?)body?["batchSize"] ?? DefaultBatchSize;
            return new Reply(200, new JArray(store.ActiveOrganisations().Where(x => x.Sequence > start).Take(size).Select(x => x.Organisation)));
        }

        private static Reply Onboarded(DirectoryStore store, JObject body)
        {
            var ids = (body?["nationalAssociationsTormetroIds"] as JArray)?.Select(x => (string)x).ToList();
            if (ids == null || ids.Count == 0)
            {
                ids = store.ActiveOrganisations().Where(DirectoryStore.IsNationalAssociation).Select(x => x.Id).ToList();
            }

            return new Reply(200, new JObject
            {
                ["nationalAssociations"] = new JArray(ids.Select(id => new JObject
                {
                    ["nationalAssociationTORMETROId"] = id,
                    ["onboarded"] = store.IsOnboarded(id)
                }))
            });
        }
    }
}
