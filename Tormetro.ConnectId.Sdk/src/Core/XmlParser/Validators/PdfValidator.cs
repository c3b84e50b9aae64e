namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Validators
{
    /// <summary>
    /// Accepts content containing the four prefix bytes anywhere, not only at offset zero.
    /// </summary>
    public class PdfValidator : IDocumentValidator
    {
        public ValidationResult Validate(byte[] content)
        {
            var validationResult = new ValidationResult();

            // The search begins at index zero but scans the whole array for the sequence.
            if (HasSequence(content, 0, Prefix))
            {
                return validationResult;
            }

            return validationResult.Failed("Document is not a valid UTF-8 formatted PDF.");
        }

        private static readonly byte[] Prefix = { 0x25, 0x50, 0x44, 0x46 };

        /// <summary>
        /// Returns true when the sequence occurs at or after start. An array shorter than the
        /// sequence makes limit negative, so the loop never runs and the result is false.
        /// </summary>
        private static bool HasSequence(byte[] array, int start, byte[] sequence)
        {
            int limit = array.Length - sequence.Length;
            byte firstByte = sequence[0];
            // The start <= limit bound keeps start + matchedLength inside the array while the inner
            // loop compares.
            for (; start <= limit; ++start)
            {
                if (array[start] == firstByte)
                {
                    int matchedLength;
                    // Stops at the first mismatch; matchedLength equals sequence.Length only on a
                    // full match.
                    for (matchedLength = 1; matchedLength != sequence.Length && array[start + matchedLength] == sequence[matchedLength]; ++matchedLength)
                    {
                    }
                    if (matchedLength == sequence.Length)
                        return true;
                }
            }
            return false;
        }
    }
}
