using System.Collections.Generic;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    /// <summary>
    /// Checks person names; only the last name is required.
    /// </summary>
    internal static class PersonNameValidator
    {
        public static void Validate(PersonName personName)
        {
            ApiModelValidator.NotNull(personName);

            ApiModelValidator.StringPropertiesNotNullOrWhitespace(() => personName.LastName);
        }

        /// <summary>
        /// Applies the single-name check to every entry; the first invalid name stops the check.
        /// </summary>
        public static void ValidateMany(IReadOnlyCollection<PersonName> names)
        {
            ApiModelValidator.All(() => names, Validate);
        }
    }
}
