/*
 * Checks an add-registrations request: the request must be non-null, and its Registrations must
 * also be present and are then passed to PersonRegistrationsTypeValidator.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Api.Models;

    using static ApiModelValidator;

    internal static class AddRegistrationsRequestTypeValidator
    {
        public static void Validate(AddRegistrationsRequestType addRegistrationsRequest)
        {
            NotNull(addRegistrationsRequest);
            // PersonId must be non-null; it is then checked by TormetroIdValidator.
            PropertyNotNull(() => addRegistrationsRequest.PersonId, TormetroIdValidator.Validate);
            PropertyNotNull(() => addRegistrationsRequest.Registrations, PersonRegistrationsTypeValidator.Validate);
        }
    }
}
