/*
 * Requires a non-blank Type and Hash and a ProximityScore between 0.0 and 1.0 inclusive, so 0 and
 * 1 pass while 1.01 fails.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;

    internal static class HashedNameTypeValidator
    {
        public static void Validate(HashedNameType hashedName)
        {
            ApiModelValidator.NotNull(hashedName);
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(() => hashedName.Type, () => hashedName.Hash);
            ApiModelValidator.GreaterOrEqual(() => hashedName.ProximityScore, 0.0);
            ApiModelValidator.LessOrEqual(() => hashedName.ProximityScore, 1.0);
        }
    }
}
