// Replacement for the ID-directory service: the person operations (routes under /iddirectory).
//
//   GET  persons/{id}                          200 person | 301 person + X-Merged-Into | 404
//   GET  persons/{id}/primaryDataProviderRegistration   200 registration (empty when none) | 301 | 404
//   GET  persons/{id}/mergedSecondaryIds       200 ids merged into this person | 301 | 404
//   POST persons/duplicates                    200 {duplicates} (only persons registered with one of
//                                              organisationsTORMETROIds, when given)
//   POST persons/duplicatesByTormetroId        200 {duplicates} of a registered person, leaving out
//                                              persons registered with a trusted organisation
//   POST persons                               201 {uniqueTormetroId} | 409 {duplicates}
//   POST persons/force                         201 {uniqueTormetroId}, no duplicate check
//   PUT  persons?force=                        200 person | 409 {duplicates} when new names or date
//                                              of birth make it a duplicate, unless forced
//   POST persons/merge                         200 primary; the secondary answers 301 afterwards
//   POST persons/unmerge                       200 primary; registrations the merge added go back
//   POST persons/registrations?force=          201 person | 409 when a registration is already there
//   PUT  persons/registrations?force=          200 person | 409 when a registration is not there
//                                              (forced: added)
//   POST persons/registrations/deactivate      200 {results}: status "inactive" per registration
// Duplicate rules and registration identity: see PersonStore.cs.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Newtonsoft.Json.Linq;

namespace IdDirectory.Stub
{
    internal static class PersonEndpoints
    {
        public static void Map(RouteGroupBuilder directory, DirectoryStore store)
        {
            directory.MapGet("/persons/{id}", context => Run(context, store, (s, body) => Lookup(s, Json.RouteValue(context, "id"), r => new Reply(200, r.Person))));
            directory.MapGet("/persons/{id}/primaryDataProviderRegistration", context => Run(context, store, (s, body) => Lookup(s, Json.RouteValue(context, "id"), r => new Reply(200, DirectoryStore.PrimaryDataProviderRegistration(r)))));
            directory.MapGet("/persons/{id}/mergedSecondaryIds", context => Run(context, store, (s, body) => Lookup(s, Json.RouteValue(context, "id"), r => new Reply(200, new JArray(r.MergedSecondaries.Keys)))));
            directory.MapPost("/persons/duplicates", context => Run(context, store, Duplicates));
            directory.MapPost("/persons/duplicatesByTormetroId", context => Run(context, store, DuplicatesOfRegisteredPerson));
            directory.MapPost("/persons", context => Run(context, store, (s, body) => Register(s, body, false)));
            directory.MapPost("/persons/force", context => Run(context, store, (s, body) => Register(s, body, true)));
            directory.MapPut("/persons", context => Run(context, store, (s, body) => Update(s, body, Json.Flag(context, "force"))));
            directory.MapPost("/persons/merge", context => Run(context, store, Merge));
            directory.MapPost("/persons/unmerge", context => Run(context, store, Unmerge));
            directory.MapPost("/persons/registrations", context => Run(context, store, (s, body) => AddRegistrations(s, body, Json.Flag(context, "force"))));
            directory.MapPut("/persons/registrations", context => Run(context, store, (s, body) => UpdateRegistrations(s, body, Json.Flag(context, "force"))));
            directory.MapPost("/persons/registrations/deactivate", context => Run(context, store, Deactivate));
        }

        /// <summary>
        /// Reads the body, decides the reply holding the directory's lock, then writes it.
        /// </summary>
        internal static async Task Run(HttpContext context, DirectoryStore store, System.Func<DirectoryStore, JObject, Reply> handle)
        {
            var body = HttpMethods.IsGet(context.Request.Method) ? null : await Json.ReadBodyAsync(context).ConfigureAwait(false);
            Reply reply;
            lock (store.Sync)
            {
                reply = handle(store, body);
            }

            await reply.WriteAsync(context).ConfigureAwait(false);
        }

        /// <summary>
        /// 404 for an unknown id, 301 with the person and the id it is merged into for a merged one;
        /// otherwise what found answers.
        /// </summary>
        internal static Reply Lookup(DirectoryStore store, string id, System.Func<PersonRecord, Reply> found)
        {
            if (id == null || !store.Persons.TryGetValue(id, out var record))
            {
                return Reply.NotFound(id);
            }

            if (record.MergedInto != null)
            {
                var primary = record;
                while (primary.MergedInto != null)
                {
                    primary = store.Persons[primary.MergedInto];
                }

                return new Reply(StatusCodes.Status301MovedPermanently, record.Person, primary.Id);
            }

            return found(record);
        }

        private static Reply Duplicates(DirectoryStore store, JObject body)
        {
            if (!(body?["nameHashes"] is JArray hashes) || !(body["person"] is JObject person))
            {
                return Reply.BadRequest("The request is not valid.", "nameHashes, person", "required");
            }

            var organisations = (body["organisationsTORMETROIds"] as JArray)?.Select(x => (string)x).ToList() ?? new List<string>();
            var duplicates = store.FindDuplicates(
                hashes,
                Json.Text(person, "dateOfBirth"),
                new string[0],
                candidate => organisations.Count == 0 || DirectoryStore.Registrations(candidate.Person).Any(x => organisations.Contains(Json.Text(x.Registration, "organisationTORMETROId"))));
            return new Reply(200, new JObject { ["duplicates"] = new JArray(duplicates) });
        }

        private static Reply DuplicatesOfRegisteredPerson(DirectoryStore store, JObject body)
        {
            var trusted = (body?["trustedOrganisationsTORMETROIds"] as JArray)?.Select(x => (string)x).ToList() ?? new List<string>();
            return Lookup(store, Json.Text(body, "personTORMETROId"), record =>
            {
                var duplicates = store.FindDuplicates(
                    record.NameHashes,
                    record.DateOfBirth,
                    new[] { record.Id },
                    candidate => !DirectoryStore.Registrations(candidate.Person).Any(x => trusted.Contains(Json.Text(x.Registration, "organisationTORMETROId"))));
                return new Reply(200, new JObject { ["duplicates"] = new JArray(duplicates) });
            });
        }

        private static Reply Register(DirectoryStore store, JObject body, bool force)
        {
            if (!(body?["nameHashes"] is JArray hashes) || !(body["person"] is JObject person) || Json.Text(person, "dateOfBirth") == null)
            {
                return Reply.BadRequest("The request is not valid.", "nameHashes, person.dateOfBirth", "required");
            }

            if (!force)
            {
                var duplicates = store.FindDuplicates(hashes, Json.Text(person, "dateOfBirth"), new string[0]);
                if (duplicates.Count > 0)
                {
                    return new Reply(StatusCodes.Status409Conflict, new JObject { ["duplicates"] = new JArray(duplicates) });
                }
            }

            var record = store.AddPerson(person, hashes, Json.Text(body, "localId"));
            return new Reply(StatusCodes.Status201Created, new JObject { ["uniqueTormetroId"] = record.Id });
        }

        private static Reply Update(DirectoryStore store, JObject body, bool force)
        {
            return Lookup(store, Json.Text(body, "personId"), record =>
            {
                var hashes = body["nameHashes"] as JArray;
                var dateOfBirth = Json.Text(body, "dateOfBirth");
                var gender = Json.Text(body, "gender");
                if (!force && (hashes != null || dateOfBirth != null))
                {
                    var duplicates = store.FindDuplicates(hashes ?? record.NameHashes, dateOfBirth ?? record.DateOfBirth, new[] { record.Id });
                    if (duplicates.Count > 0)
                    {
                        return new Reply(StatusCodes.Status409Conflict, new JObject { ["duplicates"] = new JArray(duplicates) });
                    }
                }

                if (hashes != null)
                {
                    record.NameHashes = (JArray)hashes.DeepClone();
                }

                if (dateOfBirth != null)
                {
                    record.Person["dateOfBirth"] = DirectoryStore.DateOnly(dateOfBirth);
                }

                if (gender != null)
                {
                    record.Person["gender"] = gender;
                }

                return new Reply(200, record.Person);
            });
        }

        private static Reply Merge(DirectoryStore store, JObject body)
        {
            return Pair(store, body, (primary, secondary) =>
            {
                if (primary.MergedInto != null || secondary.MergedInto != null)
                {
                    return Reply.Conflict($"Person {(primary.MergedInto != null ? primary.Id : secondary.Id)} is already merged.");
                }

                // The secondary's registrations the primary lacks move over; unmerge takes them back.
                var known = new HashSet<string>(DirectoryStore.Registrations(primary.Person).Select(x => DirectoryStore.RegistrationKey(x.List, x.Registration)));
                var moved = DirectoryStore.Registrations(secondary.Person)
                    .Where(x => !known.Contains(DirectoryStore.RegistrationKey(x.List, x.Registration)))
                    .Select(x => (x.List, (JObject)x.Registration.DeepClone()))
                    .ToList();
                foreach (var (list, registration) in moved)
                {
                    DirectoryStore.RegistrationList(primary.Person, list).Add(registration);
                }

                primary.MergedSecondaries[secondary.Id] = moved;
                secondary.MergedInto = primary.Id;
                return new Reply(200, primary.Person);
            });
        }

        private static Reply Unmerge(DirectoryStore store, JObject body)
        {
            return Pair(store, body, (primary, secondary) =>
            {
                if (secondary.MergedInto != primary.Id || !primary.MergedSecondaries.TryGetValue(secondary.Id, out var moved))
                {
                    return Reply.Conflict($"Person {secondary.Id} is not merged into {primary.Id}.");
                }

                foreach (var (_, registration) in moved)
                {
                    if (registration.Parent != null)
                    {
                        registration.Remove();
                    }
                }

                primary.MergedSecondaries.Remove(secondary.Id);
                secondary.MergedInto = null;
                return new Reply(200, primary.Person);
            });
        }

        private static Reply Pair(DirectoryStore store, JObject body, System.Func<PersonRecord, PersonRecord, Reply> handle)
        {
            var primaryId = Json.Text(body, "primaryPersonTORMETROId");
            var secondaryId = Json.Text(body, "secondaryPersonTORMETROId");
            if (primaryId == null || !store.Persons.TryGetValue(primaryId, out var primary))
            {
                return Reply.NotFound(primaryId);
            }

            if (secondaryId == null || !store.Persons.TryGetValue(secondaryId, out var secondary))
            {
                return Reply.NotFound(secondaryId);
            }

            return primaryId == secondaryId ? Reply.Conflict("The primary and secondary person are the same.") : handle(primary, secondary);
        }

        private static Reply AddRegistrations(DirectoryStore store, JObject body, bool force)
        {
            return Lookup(store, Json.Text(body, "personId"), record =>
            {
                var given = DirectoryStore.Registrations(body["registrations"]).ToList();
                var present = given.Where(x => Find(record, x.List, x.Registration) != null).ToList();
                if (present.Count > 0 && !force)
                {
                    return Reply.Conflict("Registrations already present: " + string.Join(", ", present.Select(x => DirectoryStore.RegistrationKey(x.List, x.Registration))));
                }

                foreach (var (list, registration) in given)
                {
                    Put(record, list, registration);
                }

                return new Reply(StatusCodes.Status201Created, record.Person);
            });
        }

        private static Reply UpdateRegistrations(DirectoryStore store, JObject body, bool force)
        {
            return Lookup(store, Json.Text(body, "personId"), record =>
            {
                var given = DirectoryStore.Registrations(body["registrations"]).ToList();
                var missing = given.Where(x => Find(record, x.List, x.Registration) == null).ToList();
                if (missing.Count > 0 && !force)
                {
                    return Reply.Conflict("Registrations not present: " + string.Join(", ", missing.Select(x => DirectoryStore.RegistrationKey(x.List, x.Registration))));
                }

                foreach (var (list, registration) in given)
                {
                    Put(record, list, registration);
                }

                return new Reply(200, record.Person);
            });
        }

        private static Reply Deactivate(DirectoryStore store, JObject body)
        {
            var results = new JArray();
            foreach (var item in (body?["persons"] as JArray ?? new JArray()).OfType<JObject>())
            {
                var personId = Json.Text(item, "personId");
                string error = null;
                if (personId == null || !store.Persons.TryGetValue(personId, out var record))
                {
                    error = $"Person {personId} not found.";
                }
                else if (record.MergedInto != null)
                {
                    error = $"Person {personId} is merged into {record.MergedInto}.";
                }
                else
                {
                    var given = DirectoryStore.Registrations(item["registrations"]).ToList();
                    var missing = given.Where(x => Find(record, x.List, x.Registration) == null).ToList();
                    if (missing.Count > 0)
                    {
                        error = "Registrations not present: " + string.Join(", ", missing.Select(x => DirectoryStore.RegistrationKey(x.List, x.Registration)));
                    }
                    else
                    {
                        foreach (var (list, registration) in given)
                        {
                            Find(record, list, registration)["status"] = "inactive";
                        }
                    }
                }

                var result = new JObject { ["personId"] = personId, ["success"] = error == null };
                if (error != null)
                {
                    result["exception"] = error;
                }

                results.Add(result);
            }

            return new Reply(200, new JObject { ["results"] = results });
        }

        private static JObject Find(PersonRecord record, string list, JObject registration)
        {
            var key = DirectoryStore.RegistrationKey(list, registration);
            return DirectoryStore.Registrations(record.Person).Where(x => DirectoryStore.RegistrationKey(x.List, x.Registration) == key).Select(x => x.Registration).FirstOrDefault();
        }

        /// <summary>Replaces the registration known by the same key, or adds it.</summary>
        private static void Put(PersonRecord record, string list, JObject registration)
        {
            var existing = Find(record, list, registration);
            if (existing != null)
            {
                existing.Replace(registration.DeepClone());
            }
            else
            {
                DirectoryStore.RegistrationList(record.Person, list).Add(registration.DeepClone());
            }
        }
    }
}
