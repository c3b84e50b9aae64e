// Replacement for the ID-directory service: organisations and facilities in the in-memory directory.
//
// Duplicates: a registered organisation is a duplicate of the one queried when
//   - it has the same international name or the same local name (ignoring case and surrounding
//     spaces), and
//   - when the queried official address gives a country, its address has the same country or none,
//     and
//   - when the queried official address gives a region (state), its address has the same region or
//     none.
// Facilities are duplicates of facilities by the same rule. Merged (secondary) organisations are
// never reported, nor is the record being updated.
// Find: every criterion given must match (AND): names contain the text given, ignoring case; ids,
// nature, national identifier and the address's country, region, postal code and town are equal,
// ignoring case; the address line contains the text given; the modified range includes both ends.
// Results come in registration order, at most numberOfResults (50 when not given); totalHits counts
// every match. Merged organisations are left out.
// Member association: the organisation itself when its nature is NationalAssociation, otherwise the
// first NationalAssociation up its parentOrganisationTORMETROId chain (merged parents are followed
// to their primary); none found answers 404.
// Onboarded: a national association counts as onboarded once an organisation whose member
// association it is has been registered. An id that names no national association is reported as
// not onboarded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace IdDirectory.Stub
{
    public sealed class OrganisationRecord
    {
        public string Id { get; set; }

        /// <summary>Registration order.</summary>
        public int Sequence { get; set; }

        /// <summary>The organisation as sent, with its organisationTORMETROId.</summary>
        public JObject Organisation { get; set; }

        public DateTime ModifiedAt { get; set; }

        /// <summary>Set while this organisation is merged into another.</summary>
        public string MergedInto { get; set; }

        /// <summary>The application that registered it (see Caller.Name).</summary>
        public string RegisteredBy { get; set; }
    }

    public sealed class FacilityRecord
    {
        public string Id { get; set; }

        public int Sequence { get; set; }

        /// <summary>The facility as sent, with its facilityTORMETROId.</summary>
        public JObject Facility { get; set; }

        public DateTime ModifiedAt { get; set; }
    }

    public sealed partial class DirectoryStore
    {
        public const string NationalAssociationNature = "NationalAssociation";
        public const int DefaultNumberOfResults = 50;

        private int sequence;

        public Dictionary<string, OrganisationRecord> Organisations { get; } = new Dictionary<string, OrganisationRecord>();

        public Dictionary<string, FacilityRecord> Facilities { get; } = new Dictionary<string, FacilityRecord>();

        public OrganisationRecord AddOrganisation(JObject organisation, string registeredBy)
        {
            var record = new OrganisationRecord
            {
                Id = NewId(),
                Sequence = ++sequence,
                Organisation = (JObject)organisation.DeepClone(),
                ModifiedAt = DateTime.UtcNow,
                RegisteredBy = registeredBy
            };
            record.Organisation["organisationTORMETROId"] = record.Id;
            Organisations.Add(record.Id, record);
            return record;
        }

        public FacilityRecord AddFacility(JObject facility)
        {
            var record = new FacilityRecord
            {
                Id = NewId(),
                Sequence = ++sequence,
                Facility = (JObject)facility.DeepClone(),
                ModifiedAt = DateTime.UtcNow
            };
            record.Facility["facilityTORMETROId"] = record.Id;
            Facilities.Add(record.Id, record);
            return record;
        }

        /// <summary>Registered organisations, merged ones left out, in registration order.</summary>
        public IEnumerable<OrganisationRecord> ActiveOrganisations()
            => Organisations.Values.Where(x => x.MergedInto == null).OrderBy(x => x.Sequence);

        public IEnumerable<FacilityRecord> OrderedFacilities() => Facilities.Values.OrderBy(x => x.Sequence);

        public List<JObject> FindOrganisationDuplicates(JObject organisation, string except)
            => ActiveOrganisations().Where(x => x.Id != except && IsDuplicate(organisation, x.Organisation)).Select(x => x.Organisation).ToList();

        public List<JObject> FindFacilityDuplicates(JObject facility, string except)
            => OrderedFacilities().Where(x => x.Id != except && IsDuplicate(facility, x.Facility)).Select(x => x.Facility).ToList();

        public OrganisationRecord PrimaryOf(OrganisationRecord record)
        {
            while (record.MergedInto != null)
            {
                record = Organisations[record.MergedInto];
            }

            return record;
        }

        /// <summary>The member association's record; null when there is none.</summary>
        public OrganisationRecord MemberAssociationOf(OrganisationRecord record)
        {
            var seen = new HashSet<string>();
            while (record != null && seen.Add(record.Id))
            {
                if (IsNationalAssociation(record))
                {
                    return record;
                }

                var parentId = Json.Text(record.Organisation, "parentOrganisationTORMETROId");
                record = parentId != null && Organisations.TryGetValue(parentId, out var parent) ? PrimaryOf(parent) : null;
            }

            return null;
        }

        public bool IsOnboarded(string nationalAssociationId)
        {
            return Organisations.TryGetValue(nationalAssociationId ?? string.Empty, out var record)
                && record.MergedInto == null
                && IsNationalAssociation(record)
                && ActiveOrganisations().Any(x => x.Id != record.Id && MemberAssociationOf(x)?.Id == record.Id);
        }

        public static bool IsNationalAssociation(OrganisationRecord record)
            => string.Equals(Json.Text(record.Organisation, "organisationNature"), NationalAssociationNature, StringComparison.OrdinalIgnoreCase);

        public static bool IsDuplicate(JToken queried, JToken registered)
        {
            var sameName = SameNonBlank(Json.Text(queried, "internationalName"), Json.Text(registered, "internationalName"))
                || SameNonBlank(Json.Text(queried, "localName"), Json.Text(registered, "localName"));
            return sameName
                && SameOrBlank(Json.Text(queried?["officialAddress"], "country"), Json.Text(registered?["officialAddress"], "country"))
                && SameOrBlank(Json.Text(queried?["officialAddress"], "region"), Json.Text(registered?["officialAddress"], "region"));
        }

        /// <summary>The find rule above, for one record; the address criteria are a SearchAddressType.</summary>
        public static bool Matches(JToken record, DateTime modifiedAt, JObject request, string[] containsFields, string[] equalFields)
        {
            if (containsFields.Any(f => !Contains(Json.Text(record, f), Json.Text(request, f))) || equalFields.Any(f => !Equal(Json.Text(record, f), Json.Text(request, f))))
            {
                return false;
            }

            var nationalIdentifier = Json.Text(request, "nationalIdentifier");
            if (nationalIdentifier != null && !((record["nationalIdentifier"] as JArray) ?? new JArray()).Any(x => Equal(Json.Text(x, "identifier"), nationalIdentifier)))
            {
                return false;
            }

            var address = request["officialAddress"];
            var recordAddress = record["officialAddress"];
            if (address is JObject
                && (new[] { "country", "region", "postalCode", "town" }.Any(f => !Equal(Json.Text(recordAddress, f), Json.Text(address, f)))
                    || !Contains(Json.Text(recordAddress, "address"), Json.Text(address, "address"))))
            {
                return false;
            }

            var from = Date(Json.Text(request, "modifiedFromDateTime"));
            var to = Date(Json.Text(request, "modifiedToDateTime"));
            return (from == null || modifiedAt >= from) && (to == null || modifiedAt <= to);
        }

        /// <summary>One page of found records with modifiedAt, and the number of all matches.</summary>
        public static JObject Page(string listName, IEnumerable<(JObject Record, DateTime ModifiedAt)> matches, JObject request)
        {
            var all = matches.ToList();
            var size = (int?)request["numberOfResults"] ?? DefaultNumberOfResults;
            var page = new JArray();
            foreach (var (record, modifiedAt) in all.Take(Math.Max(size, 0)))
            {
                var found = (JObject)record.DeepClone();
                found["modifiedAt"] = modifiedAt.ToString("o", CultureInfo.InvariantCulture);
                page.Add(found);
            }

            return new JObject { [listName] = page, ["totalHits"] = all.Count };
        }

        private static string Normal(string text) => string.IsNullOrWhiteSpace(text) ? null : text.Trim().ToUpperInvariant();

        private static bool SameNonBlank(string queried, string registered) => Normal(queried) != null && Normal(queried) == Normal(registered);

        private static bool SameOrBlank(string queried, string registered) => Normal(queried) == null || Normal(registered) == null || Normal(queried) == Normal(registered);

        private static bool Contains(string value, string criterion)
            => criterion == null || (value ?? string.Empty).IndexOf(criterion.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;

        private static bool Equal(string value, string criterion)
            => criterion == null || string.Equals((value ?? string.Empty).Trim(), criterion.Trim(), StringComparison.OrdinalIgnoreCase);

        private static DateTime? Date(string text)
            => text == null ? (DateTime?)null : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
    }
}
