/*
 * Checks person names. A name passes when its LastName is not blank, and ValidateMany applies the
 * same check to each entry of a collection.
 */
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;
using System.Collections.Generic;
using System.Linq;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    internal static class PersonNameValidator
    {
        public static void Validate(PersonName personName)
        {
            ApiModelValidator.NotNull(personName);
            ApiModelValidator.StringPropertiesNotNullOrWhitespace(
                () => personName.LastName);
        }

        public static void ValidateMany(IReadOnlyCollection<PersonName> names)
        {
            // Passes Validate as the per-element check, so each name in the collection is checked
            // the same way as a single name.
            ApiModelValidator.All(() => names, Validate);
        }
    }
}
