/*
 * Checks a person registration request. Person goes through PropertyNotNull and
 * PersonTypeValidator, then each NameHashes entry goes through HashedNameTypeValidator.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using System.Linq;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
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
