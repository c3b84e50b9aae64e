/*
 * Base result of a deduplication operation. It holds a success flag, a result value of type T and
 * the duplicates found, and its ToString joins those duplicates with commas.
 */
using System.Collections.Generic;
using System.Linq;

namespace Tormetro.ConnectId.Sdk
{
    public abstract class DeduplicationResult<T>
    {
        public bool IsSuccessful { get; }
        public T Result { get; }
        public IEnumerable<PersonDuplicateWithDetails> PersonDuplicateWithDetails { get; }

        /// <summary>
        /// The values are stored exactly as given, with no checks.
        /// </summary>
        protected DeduplicationResult(bool isSuccessful, T result,
            IEnumerable<PersonDuplicateWithDetails> personDuplicateWithDetails)
        {
            IsSuccessful = isSuccessful;
            Result = result;
            PersonDuplicateWithDetails = personDuplicateWithDetails;
        }

        public override string ToString()
        {
            return $"IsSuccessful: {IsSuccessful}, Result: {Result}, Duplicates: {string.Join(", ", PersonDuplicateWithDetails)}";
        }
    }
}
