using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks a registration request; the person is required and every name hash must be valid.
    /// </summary>
    internal static class RegisterPersonRequestTypeValidator
    {
        public static void Validate(RegisterPersonRequestType registerPersonRequest)
        {
            ApiModelValidator.NotNull(registerPersonRequest);

            ApiModelValidator.PropertyNotNull(() => registerPersonRequest.Person, PersonTypeValidator.Validate);
            ApiModelValidator.All(() => registerPersonRequest.NameHashes, HashedNameTypeValidator.Validate);
        }
    }
}
