/*
 * Builds the 409 message used by the duplicate handlers, adding the identifiers when there are
 * any.
 */
namespace Tormetro.ConnectId.Sdk.Core.Enhancements
{
    using System.Collections.Generic;
    using System.Linq;

    public class DuplicateExceptionMessageFormatter
    {
        public static string Generate(IEnumerable<string> identifiers)
        {
            string message = "The service responded with a status code 409.";

            // Materialising once keeps Any and Join from enumerating a lazy query twice. A null
            // input stays null and yields the bare sentence.
            identifiers = identifiers?.ToList();
            
            if (identifiers != null && identifiers.Any())
            {
                message += $" Potential duplicates were found: {string.Join(", ", identifiers)}.";
            }
            return message;
        }
    }
}
