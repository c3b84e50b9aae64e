namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Api.Models;

    using static ApiModelValidator;

    internal static class UpdateRegistrationsRequestTypeValidator
    {
        public static void Validate(UpdateRegistrationsRequestType updateRegistrationsRequest)
        {
            // Same rules as for adding registrations: a person ID and the registrations to update.
            NotNull(updateRegistrationsRequest);
            PropertyNotNull(() => updateRegistrationsRequest.PersonId, TormetroIdValidator.Validate);
            PropertyNotNull(() => updateRegistrationsRequest.Registrations, PersonRegistrationsTypeValidator.Validate);
        }
    }
}
