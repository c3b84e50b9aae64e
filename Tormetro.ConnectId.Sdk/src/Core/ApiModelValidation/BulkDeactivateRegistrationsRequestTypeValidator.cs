/*
 * Rejects a null bulk-deactivate request or a null Persons collection, then runs
 * PersonDeactivateTypeValidator on every person; a failing person is reported with its index.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;

    internal static class BulkDeactivateRegistrationsRequestTypeValidator
    {
        public static void Validate(BulkDeactivateRegistrationsRequestType bulkDeactivateRegistrationsRequest)
        {
            ApiModelValidator.NotNull(bulkDeactivateRegistrationsRequest);
            ApiModelValidator.All(() => bulkDeactivateRegistrationsRequest.Persons, PersonDeactivateTypeValidator.Validate);
        }
    }
}
