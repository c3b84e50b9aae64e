/*
 * Requires a non-null request whose PersonTORMETROId matches the ID pattern; the trusted
 * organisation ID list is optional, but each ID in it must match the same pattern.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;

    internal static class GetDuplicatesByTORMETROIdRequestTypeValidator
    {
        public static void Validate(GetDuplicatesByTORMETROIdRequestType getDuplicatesByTormetroId)
        {
            ApiModelValidator.NotNull(getDuplicatesByTormetroId);
            ApiModelValidator.PropertyNotNull(() => getDuplicatesByTormetroId.PersonTORMETROId, TormetroIdValidator.Validate);

            // Each item reports as "trustedOrganisationTORMETROId", wrapped with its index.
            ApiModelValidator.AllIfNotNull(() => getDuplicatesByTormetroId.TrustedOrganisationsTORMETROIds, value => TormetroIdValidator.Validate(value, "trustedOrganisationTORMETROId"));
        }
    }
}
