/*
 * Checks a duplicate-match result: the object itself must be non-null, its Tormetro id, match type
 * and person must each be present and pass their own validator, and its proximity score is bounded
 * below by 0 and above by 1.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class PersonDuplicateTypeValidator
    {
        public static void Validate(PersonDuplicateType personDuplicate)
        {
            ApiModelValidator.NotNull(personDuplicate);
            ApiModelValidator.PropertyNotNull(() => personDuplicate.PersonTormetroId, TormetroIdValidator.Validate);
            ApiModelValidator.PropertyNotNull(() => personDuplicate.DuplicateMatchType, PersonDuplicateMatchTypeValidator.Validate);
            ApiModelValidator.PropertyNotNull(() => personDuplicate.Person, PersonTypeValidator.Validate);
            ApiModelValidator.GreaterOrEqual(() => personDuplicate.ProximityScore, 0d);
            ApiModelValidator.LessOrEqual(() => personDuplicate.ProximityScore, 1d);
        }
    }
}
