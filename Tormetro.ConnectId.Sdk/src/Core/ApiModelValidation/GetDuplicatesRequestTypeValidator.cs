/*
 * Requires a non-null request, a valid Person and a non-null NameHashes list in which every hash
 * passes HashedNameTypeValidator; organisation IDs are optional, but each one must match the ID
 * pattern.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;

    internal static class GetDuplicatesRequestTypeValidator
    {
        public static void Validate(GetDuplicatesRequestType getDuplicatesRequest)
        {
            ApiModelValidator.NotNull(getDuplicatesRequest);
            ApiModelValidator.PropertyNotNull(() => getDuplicatesRequest.Person, PersonTypeValidator.Validate);
            ApiModelValidator.All(() => getDuplicatesRequest.NameHashes, HashedNameTypeValidator.Validate);

            ApiModelValidator.AllIfNotNull(() => getDuplicatesRequest.OrganisationsTORMETROIds, value => TormetroIdValidator.Validate(value, "organisationTormetroId"));
        }
    }
}
