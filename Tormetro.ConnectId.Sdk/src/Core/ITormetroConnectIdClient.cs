/*
 * Declares the asynchronous calls callers make against the ID directory. Person calls cover
 * lookup, duplicate search, registration, update, merge and unmerge, plus registration changes and
 * data holders. Organisation and facility calls follow the same pattern. Results come back as
 * Api.Models types, while person input uses the parser's PersonData and PersonName models. Most
 * write calls take a force flag that defaults to false, and optional lists default to null, so a
 * caller passes only what it needs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

namespace Tormetro.ConnectId.Sdk.Core
{
    /// <summary>
    /// Person, organisation and facility calls of the ID directory, with names hashed by the
    /// hashing service first.
    /// </summary>
    public interface ITormetroConnectIdClient
    {
        Task<Api.Models.PersonType> GetPersonAsync(string uniqueTormetroId);

        Task<Api.Models.RegistrationType> GetPrimaryDataProviderRegistrationType(string uniqueTormetroId);

        /// <summary>
        /// Returns the duplicates themselves, whereas IIdDirectoryServiceClient returns them inside
        /// a GetDuplicatesResponseType wrapper; organisationsIds may be left null.
        /// </summary>
        Task<IEnumerable<Api.Models.PersonDuplicateType>> GetDuplicatesAsync(PersonData personData, IReadOnlyCollection<string> organisationsIds = null);

        /// <summary>
        /// Its result type is the one IIdDirectoryServiceClient's GetPersonDuplicatesAsync overload
        /// gives for a GetDuplicatesByTORMETROIdRequestType, so the search starts from a registered
        /// person's id rather than from person data.
        /// </summary>
        Task<Api.Models.GetDuplicatesOfRegisteredPersonResponseType> GetDuplicatesExceptTrustedKnownDuplicates(string personTormetroId, IReadOnlyCollection<string> trustedOrganisationsIds = null);

        /// <summary>
        /// Returns a plain string where the service interface returns a RegisterResponseType;
        /// personLocalId is optional.
        /// </summary>
        Task<string> RegisterPersonAsync(PersonData personData, string personLocalId = null);

        /// <summary>
        /// Takes the same inputs as RegisterPersonAsync; the service interface also has a separate
        /// force method on the same request type instead of a flag.
        /// </summary>
        Task<string> ForceRegisterPersonAsync(PersonData personData, string personLocalId = null);

        /// <summary>
        /// Every field is optional, so a call may pass only the names, the date of birth or the
        /// gender it has. forceUpdate defaults to false here, while the service interface requires
        /// it.
        /// </summary>
        Task<Api.Models.PersonType> UpdatePersonAsync(string tormetroId, IReadOnlyCollection<PersonName> names = null, DateTime? dateOfBirth = null, string gender = null, bool forceUpdate = false);

        Task<Api.Models.PersonType> MergePersonsAsync(string primaryPersonId, string secondaryPersonId);

        Task<Api.Models.PersonType> UnmergePersonsAsync(string primaryPersonId, string secondaryPersonId);

        Task<IReadOnlyCollection<string>> GetMergedSecondaryTormetroIdsForPerson(string personTormetroId);

        Task<Api.Models.PersonType> AddRegistrations(Api.Models.AddRegistrationsRequestType request, bool force);

        Task<Api.Models.PersonType> UpdateRegistrations(Api.Models.UpdateRegistrationsRequestType request, bool force);

        Task<Api.Models.BulkDeactivateRegistrationsResponseType> BulkDeactivateRegistrations(Api.Models.BulkDeactivateRegistrationsRequestType request);

        Task RegisterAsDataHolderOfPerson(string personTormetroId);

        /// <summary>
        /// Exposes a read-only collection, while the service interface returns a
        /// List&lt;string&gt;.
        /// </summary>
        Task<IReadOnlyCollection<string>> GetDataHoldersOfPerson(string personTormetroId);

        Task<Api.Models.OrganisationLocalType> GetOrganisationAsync(string organisationTormetroId);

        Task<string> RegisterOrganisationAsync(Api.Models.OrganisationLocalType organisation, bool force = false);

        Task<IEnumerable<Api.Models.OrganisationLocalType>> GetOrganisationDuplicatesAsync(Api.Models.OrganisationLocalType organisation);

        Task<Api.Models.OrganisationLocalType> UpdateOrganisationAsync(Api.Models.OrganisationLocalType organisation, bool force = false);

        Task<Api.Models.OrganisationLocalType> MergeOrganisationsAsync(string primaryOrganisationTormetroId, string secondaryOrganisationTormetroId);

        Task<Api.Models.OrganisationLocalType> UnmergeOrganisationsAsync(string primaryOrganisationTormetroId, string secondaryOrganisationTormetroId);

        Task<Api.Models.FindOrganisationsResponseType> FindOrganisations(Api.Models.FindOrganisationsRequestType request);

        Task<Api.Models.NationalAssociationsOnboardedResponseType> GetNationalAssociationsOnboardedStatus(Api.Models.NationalAssociationsOnboardedRequestType request);

        Task<Api.Models.NationalAssociationsOnboardedResponseType> GetAllNationalAssociationsOnboardedStatus();

        Task<Api.Models.MemberAssociationResponseType> GetMemberAssociationForTormetroId(string organisationTormetroId);

        Task<Api.Models.FacilityLocalType> GetFacilityAsync(string facilityTormetroId);

        Task<string> RegisterFacilityAsync(Api.Models.FacilityLocalType facility, bool force = false);

        Task<IEnumerable<Api.Models.FacilityLocalType>> GetFacilityDuplicatesAsync(Api.Models.FacilityLocalType facility);

        Task<Api.Models.FacilityLocalType> UpdateFacilityAsync(Api.Models.FacilityLocalType facilityType, bool force = false);

        Task<Api.Models.FindFacilitiesResponseType> FindFacilities(Api.Models.FindFacilitiesRequestType request);
    }
}
