/*
 * Checks parsed person data: the name list goes through All, and Person goes through
 * PropertyNotNull and then PersonTypeValidator.
 */
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal class PersonDataValidator
    {
        public static void Validate(PersonData personData)
        {
            ApiModelValidator.NotNull(personData);
            // Names uses All, not the AllIfNotNull form used for lists elsewhere in these
            // validators.
            ApiModelValidator.All(() => personData.Names, PersonNameValidator.Validate);
            ApiModelValidator.PropertyNotNull(() => personData.Person, PersonTypeValidator.Validate);
        }
    }
}
