// Replacement for the ID-directory service: persons in the in-memory directory.
//
// Duplicates: two persons are duplicates when they share at least one name hash and have the
// same date of birth; the proximity score is the best score of a shared hash (the lower of the
// two sides' scores). Merged (secondary) persons are never reported.
// A registration is known by its list (player, match official, ...), organisation and discipline.
// The primary data-provider registration of a person is its first active registration, in the
// order player, match official, team official, organisation official.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace IdDirectory.Stub
{
    public sealed class PersonRecord
    {
        public string Id { get; set; }

        /// <summary>The person as sent: dateOfBirth, gender and the registration lists.</summary>
        public JObject Person { get; set; }

        public JArray NameHashes { get; set; }

        public string LocalId { get; set; }

        public DateTime RegistrationDate { get; set; }

        /// <summary>Set while this person is merged into another.</summary>
        public string MergedInto { get; set; }

        /// <summary>Persons merged into this one, with the registrations each merge added here.</summary>
        public Dictionary<string, List<(string List, JObject Registration)>> MergedSecondaries { get; } = new Dictionary<string, List<(string List, JObject Registration)>>();

        public List<string> DataHolders { get; } = new List<string>();

        public string DateOfBirth => DirectoryStore.DateOnly(Json.Text(Person, "dateOfBirth"));
    }

    public sealed partial class DirectoryStore
    {
        public static readonly string[] RegistrationLists =
        {
            "playerRegistrations", "matchOfficialRegistrations", "teamOfficialRegistrations", "organisationOfficialRegistrations"
        };

        public Dictionary<string, PersonRecord> Persons { get; } = new Dictionary<string, PersonRecord>();

        public static string DateOnly(string date) => date != null && date.Length >= 10 ? date.Substring(0, 10) : date;

        public static string RegistrationKey(string list, JToken registration)
            => list + "|" + Json.Text(registration, "organisationTORMETROId") + "|" + Json.Text(registration, "discipline");

        public static IEnumerable<(string List, JObject Registration)> Registrations(JToken registrationsHolder)
        {
            foreach (var list in RegistrationLists)
            {
                if (registrationsHolder?[list] is JArray items)
                {
                    foreach (var item in items.OfType<JObject>())
                    {
                        yield return (list, item);
                    }
                }
            }
        }

        public PersonRecord AddPerson(JObject person, JArray nameHashes, string localId)
        {
            var record = new PersonRecord
            {
                Id = NewId(),
                Person = (JObject)person.DeepClone(),
                NameHashes = (JArray)nameHashes.DeepClone(),
                LocalId = localId,
                RegistrationDate = DateTime.UtcNow.Date
            };
            Persons.Add(record.Id, record);
            return record;
        }

        /// <summary>
        /// Persons matching the name hashes and date of birth, best first, leaving out the ids in
        /// except and merged persons.
        /// </summary>
        public List<JObject> FindDuplicates(JArray nameHashes, string dateOfBirth, ICollection<string> except, Func<PersonRecord, bool> filter = null)
        {
            dateOfBirth = DateOnly(dateOfBirth);
            var found = new List<(double Score, JObject Duplicate)>();
            foreach (var candidate in Persons.Values)
            {
                if (candidate.MergedInto != null || except.Contains(candidate.Id) || candidate.DateOfBirth != dateOfBirth || (filter != null && !filter(candidate)))
                {
                    continue;
                }

                var best = (from queried in nameHashes ?? new JArray()
                            from matched in candidate.NameHashes
                            where Json.Text(queried, "hash") == Json.Text(matched, "hash")
                            let score = Math.Min((double?)queried["proximityScore"] ?? 0, (double?)matched["proximityScore"] ?? 0)
                            orderby score descending
                            select new { Score = score, Hash = Json.Text(queried, "hash") }).FirstOrDefault();
                if (best == null)
                {
                    continue;
                }

                found.Add((best.Score, new JObject
                {
                    ["personTormetroId"] = candidate.Id,
                    ["proximityScore"] = best.Score,
                    ["duplicateMatchType"] = new JObject
                    {
                        ["queriedHash"] = best.Hash,
                        ["queriedDateOfBirth"] = dateOfBirth,
                        ["matchedHash"] = best.Hash,
                        ["matchedDateOfBirth"] = candidate.DateOfBirth
                    },
                    ["person"] = candidate.Person.DeepClone(),
                    ["primaryDataProviderRegistrationType"] = PrimaryDataProviderRegistration(candidate),
                    ["personRegistrationContext"] = new JObject { ["registrationDate"] = candidate.RegistrationDate.ToString("yyyy-MM-dd") }
                }));
            }

            return found.OrderByDescending(x => x.Score).Select(x => x.Duplicate).ToList();
        }

        /// <summary>The first active registration, as a RegistrationType; null when there is none.</summary>
        public static JObject PrimaryDataProviderRegistration(PersonRecord record)
        {
            var registration = Registrations(record.Person).Select(x => x.Registration).FirstOrDefault(r => Json.Text(r, "status") == "active");
            if (registration == null)
            {
                return null;
            }

            var result = new JObject
            {
                ["organisationTORMETROId"] = registration["organisationTORMETROId"],
                ["status"] = registration["status"]
            };
            if (registration["systemId"] != null)
            {
                result["systemId"] = registration["systemId"];
            }

            return result;
        }

        public static JArray RegistrationList(JObject person, string list)
        {
            if (!(person[list] is JArray items))
            {
                items = new JArray();
                person[list] = items;
            }

            return items;
        }
    }
}
