using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class NationalAssociationsOnboardedRequestTypeValidator
    {
        public static void Validate(NationalAssociationsOnboardedRequestType nationalAssociationsOnboardedRequest)
        {
            ApiModelValidator.NotNull(nationalAssociationsOnboardedRequest);

            // A null list passes; each present entry is checked as a single id under the name
            // "nationalAssociationTormetroId".
            ApiModelValidator.AllIfNotNull(
                () => nationalAssociationsOnboardedRequest.NationalAssociationsTormetroIds,
                value => TormetroIdValidator.Validate(value, "nationalAssociationTormetroId"));
        }
    }
}
