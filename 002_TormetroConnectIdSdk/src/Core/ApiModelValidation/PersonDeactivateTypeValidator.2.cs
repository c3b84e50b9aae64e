using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a deactivation request; both the person id and the registrations block are required.
    /// </summary>
    internal class PersonDeactivateTypeValidator
    {
        public static void Validate(PersonDeactivateType personDeactivate)
        {
            ApiModelValidator.NotNull(personDeactivate);

            ApiModelValidator.PropertyNotNull(
                () => personDeactivate.PersonId,
                TormetroIdValidator.Validate);

            // The registrations block is validated in full, including every registration list it
            // holds.
            ApiModelValidator.PropertyNotNull(
                () => personDeactivate.Registrations,
                PersonRegistrationsTypeValidator.Validate);
        }
    }
}
