/*
 * Exercises the organisation and facility calls of the client against the in-process ID-directory
 * replacement that the shared collection fixture starts. Every test builds fresh records from
 * UniqueName. The server and client are shared by the whole collection, so unique names keep
 * earlier tests' data from causing name clashes or duplicate hits. NewOrganisation and NewFacility
 * fill every required field with fixed Swiss values, and tests change only name, country, nature
 * and parent. The collection turns off parallel runs, so the tests run one at a time against one
 * server.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Xunit;
using ValidationException = Tormetro.ConnectId.Sdk.Core.Exceptions.ValidationException;

namespace IdSdk.Tests
{
    /// <summary>
    /// Organisation and facility calls of TormetroConnectIdClient against the ID-directory
    /// replacement (IdDirectoryFixture, PersonTests.cs).
    /// </summary>
    [Collection(IdDirectoryCollection.Name)]
    public class OrganisationTests
    {
        /// <summary>
        /// Shared with every other class in the collection and holding no per-test state, so tests
        /// stay apart only through the unique names they register.
        /// </summary>
        private readonly TormetroConnectIdClient client;

        public OrganisationTests(IdDirectoryFixture fixture)
        {
            client = fixture.Client;
        }

        [Fact]
        public async Task RegisteredOrganisationIsReadBack()
        {
            var name = UniqueName();

            var id = await client.RegisterOrganisationAsync(NewOrganisation(name));
            var organisation = await client.GetOrganisationAsync(id);

            // The id has seven characters: six from digits and capitals without O, then one from
            // digits and A to U; the person tests assert the same shape.
            Assert.Matches("^[0-9A-NP-Z]{6}[0-9A-NP-U]$", id);
            Assert.Equal(id, organisation.OrganisationTORMETROId);
            Assert.Equal(name, organisation.InternationalName);
            // Town comes from the fixed address NewOrganisation builds, so this checks that a
            // round trip keeps nested address data, not only top-level fields.
            Assert.Equal("Zurich", organisation.OfficialAddress.Town);
        }

        [Fact]
        public async Task SameNameAndCountryIsRefusedAsDuplicateUntilForced()
        {
            var name = UniqueName();
            var first = await client.RegisterOrganisationAsync(NewOrganisation(name));
            // Only the case of the name differs and the country stays CH, so the duplicate check
            // is expected to compare names without regard to case.
            var sameInCapitals = NewOrganisation(name.ToUpperInvariant());

            // The lookup runs before the forced registration so that its result can hold only the
            // first organisation.
            var found = await client.GetOrganisationDuplicatesAsync(sameInCapitals);
            // Without force the registration is refused, and the exception carries the same
            // duplicate list the lookup returned.
            var refused = await Assert.ThrowsAsync<TormetroDuplicatedOrganisationFoundException>(() => client.RegisterOrganisationAsync(sameInCapitals));
            var second = await client.RegisterOrganisationAsync(sameInCapitals, force: true);
            // The same name under another country is not a duplicate and is registered without
            // force.
            var elsewhere = await client.RegisterOrganisationAsync(NewOrganisation(name, country: "FR"));

            Assert.Equal(new[] { first }, found.Select(o => o.OrganisationTORMETROId));
            Assert.Equal(new[] { first }, refused.GetOrganisationDuplicatesResponse.Duplicates.Select(o => o.OrganisationTORMETROId));
            Assert.NotEqual(first, second);
            Assert.NotEqual(first, elsewhere);
        }

        [Fact]
        public async Task UpdateToATakenNameIsRefusedUntilForced()
        {
            var takenName = UniqueName();
            await client.RegisterOrganisationAsync(NewOrganisation(takenName));
            var organisation = NewOrganisation(UniqueName());
            // The returned id is stored on the object so that the later updates address this
            // record.
            organisation.OrganisationTORMETROId = await client.RegisterOrganisationAsync(organisation);

            // A change that causes no name clash goes through without force.
            organisation.Phone = "+41 44 000 00 00";
            var updated = await client.UpdateOrganisationAsync(organisation);
            // Taking the other organisation's name in the same country turns the update into a
            // duplicate.
            organisation.InternationalName = takenName;
            await Assert.ThrowsAsync<TormetroDuplicatedOrganisationFoundException>(() => client.UpdateOrganisationAsync(organisation));
            var forced = await client.UpdateOrganisationAsync(organisation, force: true);

            Assert.Equal("+41 44 000 00 00", updated.Phone);
            Assert.Equal(takenName, forced.InternationalName);
            // Read back to show the forced update was stored and not only echoed in the response.
            Assert.Equal(takenName, (await client.GetOrganisationAsync(organisation.OrganisationTORMETROId)).InternationalName);
        }

        [Fact]
        public async Task MergedOrganisationAnswersThroughTheMergeUntilUnmerged()
        {
            var primary = await client.RegisterOrganisationAsync(NewOrganisation(UniqueName()));
            var secondary = await client.RegisterOrganisationAsync(NewOrganisation(UniqueName()));

            // After the merge the secondary no longer answers directly: reading it throws an
            // exception that names the primary and carries the secondary's record.
            var merged = await client.MergeOrganisationsAsync(primary, secondary);
            var redirect = await Assert.ThrowsAsync<TormetroOrganisationMergedException>(() => client.GetOrganisationAsync(secondary));
            // Merging a pair that is already merged is a conflict.
            await Assert.ThrowsAsync<TormetroConflictException>(() => client.MergeOrganisationsAsync(primary, secondary));
            // Unmerge returns the primary and makes the secondary readable again; a second unmerge
            // is also a conflict.
            var unmerged = await client.UnmergeOrganisationsAsync(primary, secondary);

            Assert.Equal(primary, merged.OrganisationTORMETROId);
            Assert.Equal(primary, redirect.PrimaryEntityId);
            Assert.Equal(secondary, redirect.RequestedEntity.OrganisationTORMETROId);
            Assert.Equal(primary, unmerged.OrganisationTORMETROId);
            Assert.Equal(secondary, (await client.GetOrganisationAsync(secondary)).OrganisationTORMETROId);
            await Assert.ThrowsAsync<TormetroConflictException>(() => client.UnmergeOrganisationsAsync(primary, secondary));
        }

        [Fact]
        public async Task FindReturnsMatchesOfEveryCriterionPageByPage()
        {
            // Four organisations share the prefix. West differs in nature (School) and East in
            // country (FR), so only North and South meet all three search criteria below.
            var name = UniqueName();
            var first = await client.RegisterOrganisationAsync(NewOrganisation(name + " North"));
            var second = await client.RegisterOrganisationAsync(NewOrganisation(name + " South"));
            await client.RegisterOrganisationAsync(NewOrganisation(name + " West", nature: "School"));
            await client.RegisterOrganisationAsync(NewOrganisation(name + " East", country: "FR"));

            // The name is lowercased and is only the start of the stored names, so matching is
            // expected to ignore case and take partial names. numberOfResults 1 limits the page,
            // while TotalHits still counts both matches.
            var page = await client.FindOrganisations(new FindOrganisationsRequestType(
                internationalName: name.ToLowerInvariant(),
                organisationNature: "Club",
                officialAddress: new SearchAddressType(country: "CH"),
                numberOfResults: 1));

            Assert.Equal(2, page.TotalHits);
            // The single entry on the page is expected to be North, the organisation registered
            // first.
            Assert.Equal(new[] { first }, page.Organisations.Select(o => o.OrganisationTORMETROId));
            Assert.NotNull(page.Organisations.Single().ModifiedAt);
            // Searching for South's full name finds it alone.
            Assert.Equal(second, (await client.FindOrganisations(new FindOrganisationsRequestType(internationalName: name + " South"))).Organisations.Single().OrganisationTORMETROId);
        }

        [Fact]
        public async Task MemberAssociationAndOnboardedStatusFollowTheParentChain()
        {
            // Builds the chain association, then region, then club, plus a national association
            // with no children (idle) and a club with no parent (orphan).
            var association = await client.RegisterOrganisationAsync(NewOrganisation(UniqueName(), nature: "NationalAssociation"));
            var idle = await client.RegisterOrganisationAsync(NewOrganisation(UniqueName(), nature: "NationalAssociation"));
            var region = await client.RegisterOrganisationAsync(NewOrganisation(UniqueName(), nature: "RegionalAssociation", parent: association));
            var club = await client.RegisterOrganisationAsync(NewOrganisation(UniqueName(), parent: region));
            var orphan = await client.RegisterOrganisationAsync(NewOrganisation(UniqueName()));

            // For the club the walk goes from club to region to association, and the top national
            // association is returned.
            var memberAssociation = await client.GetMemberAssociationForTormetroId(club);
            // The answer keeps request order. Only the association with a chain below it is
            // expected to be onboarded; the childless association and the club are not.
            var some = await client.GetNationalAssociationsOnboardedStatus(new NationalAssociationsOnboardedRequestType(new[] { association, idle, club }));
            var all = await client.GetAllNationalAssociationsOnboardedStatus();

            Assert.Equal(association, memberAssociation.MemberAssociationTORMETROId);
            // With no parent chain leading to an association, the orphan has no member association
            // and is reported as not found.
            await Assert.ThrowsAsync<TormetroEntityNotFoundException>(() => client.GetMemberAssociationForTormetroId(orphan));
            Assert.Equal(new bool?[] { true, false, false }, some.NationalAssociations.Select(x => x.Onboarded));
            Assert.Contains(all.NationalAssociations, x => x.NationalAssociationTORMETROId == association && x.Onboarded == true);
            Assert.Contains(all.NationalAssociations, x => x.NationalAssociationTORMETROId == idle && x.Onboarded == false);
            // The full list holds only national associations, so the club never appears in it.
            Assert.DoesNotContain(all.NationalAssociations, x => x.NationalAssociationTORMETROId == club);
        }

        [Fact]
        public async Task OrganisationWithUnknownCountryIsRefusedBeforeAnyRequest()
        {
            // Nothing listens on port 1: a request would fail with an HTTP error instead.
            var offline = IdDirectoryFixture.CreateClient(new Uri("http://127.0.0.1:1/hashing"), new Uri("http://127.0.0.1:1/iddirectory"));

            // QQ is not accepted as a country, and the refusal names the LocalCountry field.
            // Because the client points at a closed port, the check has to happen in the client.
            var refused = await Assert.ThrowsAsync<ValidationException>(() => offline.RegisterOrganisationAsync(NewOrganisation(UniqueName(), country: "QQ")));

            Assert.Contains("LocalCountry", refused.Message);
        }

        [Fact]
        public async Task RegisteredFacilityIsReadBackFoundAndUpdated()
        {
            var organisation = await client.RegisterOrganisationAsync(NewOrganisation(UniqueName()));
            var name = UniqueName();

            // NewFacility ties the facility to the organisation just registered; the two ids are
            // separate values.
            var id = await client.RegisterFacilityAsync(NewFacility(name, organisation));
            var facility = await client.GetFacilityAsync(id);
            // The read object is changed and sent back whole, so every other field goes into the
            // update unchanged.
            facility.Phone = "+41 44 111 11 11";
            var updated = await client.UpdateFacilityAsync(facility);
            // Each test creates its own organisation, so searching by that id finds exactly this
            // one facility.
            var found = await client.FindFacilities(new FindFacilitiesRequestType(organisationTORMETROId: organisation));

            Assert.Equal(name, facility.InternationalName);
            Assert.Equal(organisation, facility.OrganisationTORMETROId);
            Assert.Equal("+41 44 111 11 11", updated.Phone);
            Assert.Equal(new[] { id }, found.Facilities.Select(f => f.FacilityTORMETROId));
            Assert.Equal(1, found.TotalHits);
        }

        [Fact]
        public async Task SameFacilityIsRefusedAsDuplicateUntilForced()
        {
            var organisation = await client.RegisterOrganisationAsync(NewOrganisation(UniqueName()));
            var name = UniqueName();
            var first = await client.RegisterFacilityAsync(NewFacility(name, organisation));

            // The same name under the same organisation counts as a duplicate. The lookup runs
            // before the forced registration so that only the first facility is listed.
            var found = await client.GetFacilityDuplicatesAsync(NewFacility(name, organisation));
            var refused = await Assert.ThrowsAsync<TormetroDuplicatedFacilityFoundException>(() => client.RegisterFacilityAsync(NewFacility(name, organisation)));
            var second = await client.RegisterFacilityAsync(NewFacility(name, organisation), force: true);

            Assert.Equal(new[] { first }, found.Select(f => f.FacilityTORMETROId));
            Assert.Equal(new[] { first }, refused.GetFacilityDuplicatesResponse.Duplicates.Select(f => f.FacilityTORMETROId));
            Assert.NotEqual(first, second);
        }

        [Fact]
        public async Task FacilityOfAnUnregisteredOrganisationIsRefused()
        {
            // ZZZZZZ1 has the id shape but was never registered. The server refuses it as client
            // data and names the organisationTORMETROId field.
            var refused = await Assert.ThrowsAsync<InvalidClientDataException>(() => client.RegisterFacilityAsync(NewFacility(UniqueName(), "ZZZZZZ1")));

            Assert.Contains("organisationTORMETROId", refused.Message);
        }

        /// <summary>
        /// Ten hex characters of a new GUID keep names apart between tests sharing one server and
        /// between runs.
        /// </summary>
        private static string UniqueName() => "Org" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// The defaults give a Swiss club with no parent. The country goes into both localCountry
        /// and the address, so passing another country changes both, as the duplicate and find
        /// tests need.
        /// </summary>
        private static OrganisationLocalType NewOrganisation(string name, string country = "CH", string nature = "Club", string parent = null)
        {
            return new OrganisationLocalType(
                status: "active",
                internationalName: name,
                localName: name,
                localLanguage: "ger",
                localCountry: country,
                organisationNature: nature,
                officialAddress: new AddressType { Country = country, Town = "Zurich", Address = "Seestrasse 1" },
                parentOrganisationTORMETROId: parent);
        }

        /// <summary>
        /// Every facility is Swiss with a fixed address, so two facilities built with the same name
        /// and organisation match in every field.
        /// </summary>
        private static FacilityLocalType NewFacility(string name, string organisationId)
        {
            return new FacilityLocalType(
                status: "active",
                localName: name,
                localLanguage: "ger",
                localCountry: "CH",
                organisationTORMETROId: organisationId,
                officialAddress: new AddressType { Country = "CH", Town = "Zurich", Address = "Stadionweg 2" },
                internationalName: name);
        }
    }
}
