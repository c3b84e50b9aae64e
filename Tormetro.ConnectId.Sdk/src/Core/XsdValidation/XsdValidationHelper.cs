/*
 * Joins validation messages with ", ". A null list gives an empty string, and null entries or null
 * messages add empty pieces.
 */
using System.Collections.Generic;
using System.Linq;

namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
	public static class XsdValidationHelper
	{
		public static string FlattenErrorMessages(IEnumerable<XmlValidationError> xmlValidationErrors)
		{
			if (xmlValidationErrors == null)
				return string.Empty;

			// Example: "a" and null join to "a, ", and the trim gives "a". The trim also removes
			// commas and spaces that end the last message itself.
			var resultString = string.Join(", ", xmlValidationErrors.Select(v => v?.Message ?? string.Empty));

			// Basically remove last comma and empty space.
			return resultString?.TrimEnd(',', ' ') ?? "";
		}
	}
}
