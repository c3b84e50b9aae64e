namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;
    using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;

    /// <summary>
    /// The person ID is required; name hashes, date of birth and gender are checked only if given,
    /// by the same rules as on registration.
    /// </summary>
    internal static class UpdatePersonRequestTypeValidator
    {
        public static void Validate(UpdatePersonRequestType updatePersonRequest)
        {
            ApiModelValidator.NotNull(updatePersonRequest);
            ApiModelValidator.PropertyNotNull(() => updatePersonRequest.PersonId, TormetroIdValidator.Validate);
            ApiModelValidator.AllIfNotNull(() => updatePersonRequest.NameHashes, HashedNameTypeValidator.Validate);
            ApiModelValidator.GreaterOrEqualIfNotNull(() => updatePersonRequest.DateOfBirth, ValidationConstants.DateOfBirthLowerBoundary);
            ApiModelValidator.MatchesEnumValueIfNotNull<Gender>(() => updatePersonRequest.Gender, true);
        }
    }
}
