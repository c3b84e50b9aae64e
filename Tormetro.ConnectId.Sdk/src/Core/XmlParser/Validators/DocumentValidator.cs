/*
 * Combines several content checks into one pass-or-fail result. Content passes when any single
 * inner validator accepts it. Otherwise the failure messages of all validators are joined into one
 * message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Validators
{
    public class DocumentValidator
    {
        private readonly IList<IDocumentValidator> validators;

        public DocumentValidator(params IDocumentValidator[] validators)
        {
            this.validators = validators;
        }

        /// <summary>
        /// Select followed by ToList runs every validator even when an earlier one passes. For
        /// example, a picture check that fails and a PDF check that passes give a valid result.
        /// With no validators, Any is false and the result fails with only the prefix text.
        /// </summary>
        public ValidationResult Validate(byte[] content)
        {
            var results = validators.Select(documentValidator => documentValidator.Validate(content)).ToList();

            if (results.Any(x => x.IsValid))
            {
                return new ValidationResult();
            }

            return CollectErrors(results);
        }

        /// <summary>
        /// Each failed message is followed by a space, so the text ends with a trailing space.
        /// </summary>
        private static ValidationResult CollectErrors(IEnumerable<ValidationResult> validationResults)
        {
            var builder = new StringBuilder();
            builder.Append("Provided content does not meet any validation criteria: ");
            foreach (var validationResult in validationResults)
            {
                if (!validationResult.IsValid)
                {
                    builder.Append(validationResult.Message).Append(" ");
                }
            }

            return new ValidationResult().Failed(builder.ToString());
        }
    }
}
