using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class NationalAssociationsOnboardedRequestTypeValidator
    {
        public static void Validate(NationalAssociationsOnboardedRequestType nationalAssociationsOnboardedRequest)
        {
            ApiModelValidator.NotNull(nationalAssociationsOnboardedRequest);

            // Each element is a bare string, so the name "nationalAssociationTormetroId" is passed
            // in for every entry of the list.
            ApiModelValidator.AllIfNotNull(
                () => nationalAssociationsOnboardedRequest.NationalAssociationsTormetroIds,
                value => TormetroIdValidator.Validate(value, "nationalAssociationTormetroId"));
        }
    }
}
