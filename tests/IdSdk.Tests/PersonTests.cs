/*
 * Starts the ID-directory and hashing replacement once for a collection of tests and checks the
 * person calls of the client against it. The fixture writes a temporary applications file and
 * publishes its path through an environment variable. It then starts the server, which reads that
 * setting, and builds a client for the server's URLs; disposal stops the server and deletes the
 * file. One collection shares a single fixture between the person and organisation tests and turns
 * off parallel runs, because the setting is process-wide. The tests register fresh persons under
 * unique last names and then follow the duplicate, update, merge, registration and data-holder
 * paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IdDirectory.Stub;
using Newtonsoft.Json;
using Tormetro.ConnectId.Sdk.Core;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Xunit;
using ClientCredentials = Tormetro.ConnectServiceBus.Sdk.Authentication.ClientCredentials;
using ValidationException = Tormetro.ConnectId.Sdk.Core.Exceptions.ValidationException;

namespace IdSdk.Tests
{
    /// <summary>
    /// The ID-directory and hashing replacement, started in-process on a free port, and a
    /// TormetroConnectIdClient pointed at it. The sign-in stand-in reads its applications from
    /// the file named by an environment variable, so the tests that use it run apart from others.
    /// </summary>
    public sealed class IdDirectoryFixture : IAsyncLifetime
    {
        /// <summary>
        /// Queue of the registered test application; the data-holder test expects exactly this
        /// value back, so the two must stay equal.
        /// </summary>
        public const string Queue = "105C3ZB_MA_TESTS";

        /// <summary>
        /// A GUID in the file name keeps concurrent runs from sharing or deleting each other's
        /// file.
        /// </summary>
        private readonly string appsFile = Path.Combine(Path.GetTempPath(), $"id-directory-apps-{Guid.NewGuid():N}.json");

        public IdDirectoryServer Server { get; private set; }

        public TormetroConnectIdClient Client { get; private set; }

        public async Task InitializeAsync()
        {
            // The client id and secret here must match the credentials CreateClient signs in with.
            File.WriteAllText(appsFile, JsonConvert.SerializeObject(new[]
            {
                new { clientId = "id-tests", secret = "id-tests-secret", displayName = "ID tests", queue = Queue }
            }));
            Environment.SetEnvironmentVariable(SignIn.Stub.RegisteredApplications.SettingName, appsFile);

            Server = await IdDirectoryServer.StartAsync();
            Client = CreateClient(Server.HashingUrl, Server.IdDirectoryUrl);
        }

        /// <summary>
        /// Builds a client from the int environment with both service URLs replaced, so tests can
        /// also point it at an address where nothing answers.
        /// </summary>
        public static TormetroConnectIdClient CreateClient(Uri hashingUrl, Uri idDirectoryUrl)
        {
            var environment = ConnectIdEnvironment.Create("int");
            environment.HashingServiceUrl = hashingUrl;
            environment.IdDirectoryUrl = idDirectoryUrl;
            return new TormetroConnectIdClient(environment, new ClientCredentials("id-tests", "id-tests-secret"), new NullLogger());
        }

        public async Task DisposeAsync()
        {
            await Server.DisposeAsync();
            File.Delete(appsFile);
        }
    }

    /// <summary>
    /// Classes in this collection get one fixture instance and never run beside other tests, so the
    /// shared server and the environment variable are used by one test at a time.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class IdDirectoryCollection : ICollectionFixture<IdDirectoryFixture>
    {
        public const string Name = "ID directory";
    }

    [Collection(IdDirectoryCollection.Name)]
    public class PersonTests
    {
        /// <summary>
        /// Club ids used only inside registrations; this class never registers them as
        /// organisations.
        /// </summary>
        private const string Club = "C1UB001";
        private const string OtherClub = "C1UB002";

        private readonly TormetroConnectIdClient client;

        public PersonTests(IdDirectoryFixture fixture)
        {
            client = fixture.Client;
        }

        [Fact]
        public async Task RegisteredPersonIsReadBackWithItsPrimaryDataProviderRegistration()
        {
            // The person has a single registration, so its club is expected to be reported as the
            // primary data provider.
            var id = await client.RegisterPersonAsync(NewPerson(UniqueName(), new DateTime(1990, 5, 1), Player(Club, "active")), "local-1");

            var person = await client.GetPersonAsync(id);
            var primary = await client.GetPrimaryDataProviderRegistrationType(id);

            Assert.Matches("^[0-9A-NP-Z]{6}[0-9A-NP-U]$", id);
            Assert.Equal(new DateTime(1990, 5, 1), person.DateOfBirth);
            Assert.Equal("male", person.Gender);
            Assert.Equal(Club, primary.OrganisationTORMETROId);
        }

        [Fact]
        public async Task SameNamesAndBirthDateAreRefusedAsDuplicateUntilForced()
        {
            var lastName = UniqueName();
            var first = await client.RegisterPersonAsync(NewPerson(lastName, new DateTime(1991, 2, 3)));
            // The birth date is equal and the names differ only in case, so the duplicate check is
            // expected to ignore case.
            var sameInCapitals = NewPerson(lastName.ToUpperInvariant(), new DateTime(1991, 2, 3), firstName: "JOHN");

            var refused = await Assert.ThrowsAsync<TormetroDuplicatedPersonFoundException>(() => client.RegisterPersonAsync(sameInCapitals));
            // The forced call registers the same data again as a separate person.
            var second = await client.ForceRegisterPersonAsync(sameInCapitals);

            Assert.Equal(new[] { first }, refused.GetDuplicatesResponseType.Duplicates.Select(d => d.PersonTormetroId));
            Assert.NotEqual(first, second);
        }

        [Fact]
        public async Task DuplicatesAreFoundByDataAndByIdExceptTrustedOrganisations()
        {
            var lastName = UniqueName();
            // Two persons share name and birth date but sit in different clubs; a third is one day
            // younger and must match none of the lookups.
            var first = await client.RegisterPersonAsync(NewPerson(lastName, new DateTime(1992, 6, 7), Player(Club, "active")));
            var second = await client.ForceRegisterPersonAsync(NewPerson(lastName, new DateTime(1992, 6, 7), Player(OtherClub, "active")));
            await client.ForceRegisterPersonAsync(NewPerson(lastName, new DateTime(1992, 6, 8)));

            var byData = await client.GetDuplicatesAsync(NewPerson(lastName, new DateTime(1992, 6, 7)));
            // With OtherClub passed, only the person registered there is returned.
            var byDataInClub = await client.GetDuplicatesAsync(NewPerson(lastName, new DateTime(1992, 6, 7)), new[] { OtherClub });
            // By id, the first person's own record is left out and only the second remains.
            var byId = await client.GetDuplicatesExceptTrustedKnownDuplicates(first);
            // With OtherClub trusted, the second person, whose registration is there, is dropped
            // too, leaving nothing.
            var byIdTrustingOtherClub = await client.GetDuplicatesExceptTrustedKnownDuplicates(first, new[] { OtherClub });

            // Both sides are ordered because the order of the lookup result is not asserted.
            Assert.Equal(new[] { first, second }.OrderBy(x => x), byData.Select(d => d.PersonTormetroId).OrderBy(x => x));
            Assert.Equal(new[] { second }, byDataInClub.Select(d => d.PersonTormetroId));
            Assert.Equal(new[] { second }, byId.Duplicates.Select(d => d.PersonTormetroId));
            Assert.Empty(byIdTrustingOtherClub.Duplicates);
        }

        [Fact]
        public async Task UpdateThatMakesPersonADuplicateIsRefusedUntilForced()
        {
            var takenName = UniqueName();
            await client.RegisterPersonAsync(NewPerson(takenName, new DateTime(1993, 1, 1)));
            var id = await client.RegisterPersonAsync(NewPerson(UniqueName(), new DateTime(1993, 1, 1)));
            // John is NewPerson's default first name, so taking these names makes the person match
            // the registered one whenever the birth dates agree.
            var takenNames = new[] { new PersonName("John", takenName) };

            // Moving the birth date away first shows that a plain update passes. The next call
            // restores it so that the name change below clashes.
            var moved = await client.UpdatePersonAsync(id, dateOfBirth: new DateTime(1994, 1, 1), gender: "female");
            await client.UpdatePersonAsync(id, dateOfBirth: new DateTime(1993, 1, 1));
            // Without forceUpdate the name change is refused, because the result would duplicate
            // the registered person.
            await Assert.ThrowsAsync<TormetroDuplicateOfRegisteredPersonFoundException>(() => client.UpdatePersonAsync(id, takenNames));
            await client.UpdatePersonAsync(id, takenNames, forceUpdate: true);

            Assert.Equal(new DateTime(1994, 1, 1), moved.DateOfBirth);
            Assert.Equal("female", moved.Gender);
            // After the forced update, the lookup for the taken data lists this person as well.
            Assert.Contains(id, (await client.GetDuplicatesAsync(NewPerson(takenName, new DateTime(1993, 1, 1)))).Select(d => d.PersonTormetroId));
        }

        [Fact]
        public async Task MergedPersonAnswersThroughTheMergeUntilUnmerged()
        {
            var primary = await client.RegisterPersonAsync(NewPerson(UniqueName(), new DateTime(1985, 3, 3), Player(Club, "active")));
            var secondary = await client.RegisterPersonAsync(NewPerson(UniqueName(), new DateTime(1985, 3, 3), Player(OtherClub, "active")));

            // The merge brings the secondary's registration under the primary, so the list becomes
            // Club then OtherClub.
            var merged = await client.MergePersonsAsync(primary, secondary);
            var redirect = await Assert.ThrowsAsync<TormetroPersonMergedException>(() => client.GetPersonAsync(secondary));
            var mergedIds = await client.GetMergedSecondaryTormetroIdsForPerson(primary);
            await Assert.ThrowsAsync<TormetroConflictException>(() => client.MergePersonsAsync(primary, secondary));
            // Unmerge gives the secondary its registration back and clears the merged list; the
            // secondary keeps its own data.
            var unmerged = await client.UnmergePersonsAsync(primary, secondary);

            Assert.Equal(new[] { Club, OtherClub }, merged.PlayerRegistrations.Select(r => r.OrganisationTORMETROId));
            Assert.Equal(primary, redirect.PrimaryEntityId);
            Assert.Equal(new[] { secondary }, mergedIds);
            Assert.Equal(new[] { Club }, unmerged.PlayerRegistrations.Select(r => r.OrganisationTORMETROId));
            Assert.Empty(await client.GetMergedSecondaryTormetroIdsForPerson(primary));
            Assert.Equal(new DateTime(1985, 3, 3), (await client.GetPersonAsync(secondary)).DateOfBirth);
        }

        [Fact]
        public async Task MergedSecondaryIdsReachACallerThatBlocksOnItsOwnSingleThreadedContext()
        {
            var primary = await client.RegisterPersonAsync(NewPerson(UniqueName(), new DateTime(1986, 4, 4)));
            // A context whose posted work never runs stands for a caller that blocks its only
            // thread on the task.
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new BlockedContext());
            Task<IReadOnlyCollection<string>> call;
            try
            {
                // Only the start of the call runs under the blocked context. A continuation posted
                // back to it would never run, and the task would never finish.
                call = client.GetMergedSecondaryTormetroIdsForPerson(primary);
            }
            finally
            {
                // Restored in finally so that later awaits in this and other tests never capture
                // the blocked context.
                SynchronizationContext.SetSynchronizationContext(previous);
            }

            // Racing a 20-second delay turns a hang into a failed assertion instead of a stuck
            // run.
            Assert.Same(call, await Task.WhenAny(call, Task.Delay(TimeSpan.FromSeconds(20))));
            Assert.Empty(await call);
        }

        [Fact]
        public void PersonWithoutRegistrationListsIsFormattedAsText()
        {
            // A person built from a birth date alone, with no registration lists, still formats
            // and ends with an empty organisation list.
            Assert.EndsWith("Associated with organisations: []", new PersonType(new DateTime(1990, 5, 1)).ToString());
        }

        [Fact]
        public async Task RegistrationsAreAddedUpdatedAndDeactivated()
        {
            var id = await client.RegisterPersonAsync(NewPerson(UniqueName(), new DateTime(1999, 9, 9), Player(Club, "active")));

            var added = await client.AddRegistrations(new AddRegistrationsRequestType(id, Registrations(Player(OtherClub, "pending"))), false);
            // Adding the same pending registration a second time is refused with the general
            // exception type.
            await Assert.ThrowsAsync<TormetroConnectIdException>(() => client.AddRegistrations(new AddRegistrationsRequestType(id, Registrations(Player(OtherClub, "pending"))), false));
            // The OtherClub registration changes to active, and the list keeps Club first.
            var updated = await client.UpdateRegistrations(new UpdateRegistrationsRequestType(id, Registrations(Player(OtherClub, "active"))), false);
            // Deactivating Club's registration makes it inactive while OtherClub's stays active,
            // as the read-back shows.
            var deactivated = await client.BulkDeactivateRegistrations(new BulkDeactivateRegistrationsRequestType(new List<PersonDeactivateType>
            {
                new PersonDeactivateType(id, Registrations(Player(Club, "active")))
            }));

            Assert.Equal(new[] { "active", "pending" }, added.PlayerRegistrations.Select(r => r.Status));
            Assert.Equal(new[] { "active", "active" }, updated.PlayerRegistrations.Select(r => r.Status));
            Assert.True(deactivated.Results.Single().Success);
            Assert.Equal(new[] { "inactive", "active" }, (await client.GetPersonAsync(id)).PlayerRegistrations.Select(r => r.Status));
        }

        [Fact]
        public async Task CallerBecomesDataHolderOfPerson()
        {
            var id = await client.RegisterPersonAsync(NewPerson(UniqueName(), new DateTime(2001, 1, 2)));

            var before = await client.GetDataHoldersOfPerson(id);
            // Registering records the caller's queue, which is the one the fixture's applications
            // file gives the test client.
            await client.RegisterAsDataHolderOfPerson(id);

            Assert.Empty(before);
            Assert.Equal(new[] { IdDirectoryFixture.Queue }, await client.GetDataHoldersOfPerson(id));
        }

        [Fact]
        public async Task InvalidTormetroIdIsRefusedBeforeAnyRequest()
        {
            // Nothing listens on port 1: a request would fail with an HTTP error instead.
            var offline = IdDirectoryFixture.CreateClient(new Uri("http://127.0.0.1:1/hashing"), new Uri("http://127.0.0.1:1/iddirectory"));

            // Each id breaks the seven-character shape the registration tests assert: ABCDEFO ends
            // in O, and ABC123 has only six characters.
            await Assert.ThrowsAsync<ValidationException>(() => offline.GetPersonAsync("ABCDEFO"));
            await Assert.ThrowsAsync<ValidationException>(() => offline.MergePersonsAsync("ABC123", "ABCDEF1"));
        }

        /// <summary>The context of a thread that is blocked on the call: what is posted to it never runs.</summary>
        private class BlockedContext : SynchronizationContext
        {
            /// <summary>
            /// Posted callbacks are dropped, so any continuation sent to this context never runs.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
            }
        }

        /// <summary>
        /// A new GUID suffix keeps last names unique, so earlier persons on the shared server never
        /// turn up as duplicates.
        /// </summary>
        private static string UniqueName() => "Tester" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// Gender is always male and the other three registration lists are empty; there is at most
        /// one player registration.
        /// </summary>
        private static PersonData NewPerson(string lastName, DateTime dateOfBirth, PlayerRegistrationType registration = null, string firstName = "John")
        {
            var registrations = registration == null ? new List<PlayerRegistrationType>() : new List<PlayerRegistrationType> { registration };
            return new PersonData(
                new[] { new PersonName(firstName, lastName) },
                new PersonType(dateOfBirth, "male", registrations, new List<MatchOfficialRegistrationType>(), new List<TeamOfficialRegistrationType>(), new List<OrganisationOfficialRegistrationType>()));
        }

        private static PlayerRegistrationType Player(string organisationId, string status) => new PlayerRegistrationType("amateur", "football", organisationId, status);

        /// <summary>
        /// Only the player list is filled; the other three lists are null.
        /// </summary>
        private static PersonRegistrationsType Registrations(PlayerRegistrationType player)
            => new PersonRegistrationsType(new List<PlayerRegistrationType> { player }, null, null, null);
    }
}
