/*
 * Requires a non-null manager with a non-blank Name and a non-null Email; the Email is then handed
 * to EmailValidator.Validate, and any failure there propagates unchanged.
 */
namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using Tormetro.ConnectId.Sdk.Core.Api.Models;

    internal static class ComplianceAndPaymentManagerTypeValidator
    {
        public static void Validate(ComplianceAndPaymentManagerType complianceAndPaymentManager)
        {
            ApiModelValidator.NotNull(complianceAndPaymentManager);
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(() => complianceAndPaymentManager.Name);
            ApiModelValidator.PropertyNotNull(() => complianceAndPaymentManager.Email, EmailValidator.Validate);
        }
    }
}
