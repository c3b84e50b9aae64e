/*
 * Checks a person deactivation request: the request must be present, and both PersonId and
 * Registrations go through PropertyNotNull before each nested validator runs.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal class PersonDeactivateTypeValidator
    {
        public static void Validate(PersonDeactivateType personDeactivate)
        {
            ApiModelValidator.NotNull(personDeactivate);

            // PersonId reuses TormetroIdValidator, and Registrations is checked in full by
            // PersonRegistrationsTypeValidator.
            ApiModelValidator.PropertyNotNull(
                     () => personDeactivate.PersonId,
                     TormetroIdValidator.Validate);

            ApiModelValidator.PropertyNotNull(
                     () => personDeactivate.Registrations,
                     PersonRegistrationsTypeValidator.Validate);
        }
    }
}
