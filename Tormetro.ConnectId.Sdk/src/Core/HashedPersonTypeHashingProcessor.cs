using System.Security.Cryptography;
using System.Text;
using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core
{
	/// <summary>
	/// Replaces a person's local identifier by its SHA-512 hash before the record leaves the
	/// client.
	/// </summary>
	public class HashedPersonTypeHashingProcessor : IHashedPersonProcessor
    {
        /// <summary>
        /// Hashes local id if it's possible
        /// </summary>
        /// <param name="person"></param>
        /// <returns>
        /// Returns a new hashed person only when the local id is not empty and that can be hashed.
        /// If no hashing was done, returns the same person received as a parameter</returns>
        public HashedPersonType Process(HashedPersonType person) 
        {
            // A null person or an empty local id is passed through unchanged, so callers may get
            // null back.
            if (string.IsNullOrEmpty(person?.LocalId))
            {
                return person;
            }

            using (SHA512 sha512 = SHA512.Create())
            {
                // Hashes the UTF-8 bytes, so the same id always gives the same hash whatever the
                // platform.
                var hashedLocalId = sha512.ComputeHash(Encoding.UTF8.GetBytes(person.LocalId));

                var sb = new StringBuilder();
                foreach (var t in hashedLocalId)
                {
                    // Two lowercase hex digits per byte: 64 bytes become a 128-character string.
                    sb.Append(t.ToString("x2"));
                }

                // Builds a new object and leaves the input untouched; the name hashes and person
                // are shared, not copied.
                return new HashedPersonType(person.NameHashes, person.Person, sb.ToString());
            }
        }
	}
}
