/*
 * Lists the ID Directory service operations in terms of the service's own request and response
 * types, one method per operation. Person duplicates are fetched through two overloads told apart
 * by request type: one takes search data and the other a registered person's id. Unlike
 * ITormetroConnectIdClient, the force flags have no defaults here, and the registration calls
 * return RegisterResponseType rather than a string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    /// <summary>
    /// Calls of the ID Directory service that TormetroConnectIdClient makes.
    /// </summary>
    public interface IIdDirectoryServiceClient
    {
        Task<PersonType> GetPersonAsync(string uniqueTormetroId);

        Task<RegistrationType> GetPrimaryDataProviderRegistrationAsync(string uniqueTormetroId);

        /// <summary>
        /// This overload is chosen for a GetDuplicatesRequestType and returns the wrapper type, not
        /// the list.
        /// </summary>
        Task<GetDuplicatesResponseType> GetPersonDuplicatesAsync(GetDuplicatesRequestType request);

        /// <summary>
        /// This overload is chosen for a GetDuplicatesByTORMETROIdRequestType. C# picks between the
        /// two by the argument's static type, so passing a bare null is ambiguous and needs a cast.
        /// </summary>
        Task<GetDuplicatesOfRegisteredPersonResponseType> GetPersonDuplicatesAsync(GetDuplicatesByTORMETROIdRequestType requestType);

        Task<RegisterResponseType> RegisterPersonAsync(RegisterPersonRequestType requestType);

        /// <summary>
        /// Takes the same request type as RegisterPersonAsync; whether the registration is forced
        /// depends on which method is called.
        /// </summary>
        Task<RegisterResponseType> ForceRegisterPersonAsync(RegisterPersonRequestType requestType);

        /// <summary>
        /// forceUpdate has no default, so every caller states it explicitly.
        /// </summary>
        Task<PersonType> UpdatePersonAsync(UpdatePersonRequestType request, bool forceUpdate);

        Task<PersonType> AddRegistrations(AddRegistrationsRequestType request, bool force);

        Task<PersonType> UpdateRegistrations(UpdateRegistrationsRequestType request, bool force);

        Task<BulkDeactivateRegistrationsResponseType> BulkDeactivateRegistrations(BulkDeactivateRegistrationsRequestType request);

        Task<PersonType> MergePersons(string primaryPersonId, string secondaryPersonId);

        Task<PersonType> UnmergePersons(string primaryPersonId, string secondaryPersonId);

        Task<IReadOnlyCollection<string>> GetMergedSecondaryTormetroIdsForPerson(string personTormetroId);

        /// <summary>
        /// Returns a mutable List&lt;string&gt;, unlike the read-only collection the outer client
        /// exposes.
        /// </summary>
        Task<List<string>> GetDataHoldersOfPerson(string personTormetroId);

        Task RegisterAsDataHolderOfPerson(string personTormetroId);

        Task<OrganisationLocalType> GetOrganisationAsync(string organisationTormetroId);

        Task<RegisterResponseType> RegisterOrganisationAsync(OrganisationLocalType organisationType, bool force);

        Task<GetOrganisationDuplicatesResponseType> GetOrganisationDuplicatesAsync(OrganisationLocalType organisationType);

        Task<OrganisationLocalType> UpdateOrganisationAsync(OrganisationLocalType organisation, bool force);

        Task<OrganisationLocalType> MergeOrganisations(string primaryOrganisationTormetroId, string secondaryOrganisationTormetroId);

        Task<OrganisationLocalType> UnmergeOrganisations(string primaryOrganisationTormetroId, string secondaryOrganisationTormetroId);

        Task<FindOrganisationsResponseType> FindOrganisations(FindOrganisationsRequestType request);

        Task<NationalAssociationsOnboardedResponseType> GetNationalAssociationsOnboardedStatus(NationalAssociationsOnboardedRequestType request);

        Task<NationalAssociationsOnboardedResponseType> GetAllNationalAssociationsOnboardedStatus();

        Task<MemberAssociationResponseType> GetMemberAssociationForTormetroId(string organisationTormetroId);

        /// <summary>
        /// The parameter is named facilityId here but facilityTormetroId in the outer interface;
        /// both are plain strings.
        /// </summary>
        Task<FacilityLocalType> GetFacilityAsync(string facilityId);

        Task<RegisterResponseType> RegisterFacilityAsync(FacilityLocalType facilityType, bool force);

        Task<GetFacilityDuplicatesResponseType> GetFacilityDuplicatesAsync(FacilityLocalType facilityType);

        Task<FacilityLocalType> UpdateFacilityAsync(FacilityLocalType facility, bool force);

        Task<FindFacilitiesResponseType> FindFacilities(FindFacilitiesRequestType request);
    }
}
