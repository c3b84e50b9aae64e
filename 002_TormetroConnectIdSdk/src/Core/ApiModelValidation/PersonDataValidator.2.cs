using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks person data; every name and the person itself must be valid.
    /// </summary>
    internal class PersonDataValidator
    {
        public static void Validate(PersonData personData)
        {
            ApiModelValidator.NotNull(personData);

            // Unlike the optional collections elsewhere, the names list goes through the
            // non-optional check.
            ApiModelValidator.All(() => personData.Names, PersonNameValidator.Validate);
            ApiModelValidator.PropertyNotNull(() => personData.Person, PersonTypeValidator.Validate);
        }
    }
}
