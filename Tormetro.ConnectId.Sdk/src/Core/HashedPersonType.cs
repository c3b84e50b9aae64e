using System.Collections.Generic;
using System.Linq;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core
{
	/// <summary>
	/// HashedPersonType class
	/// </summary>
	public class HashedPersonType
	{
        /// <summary>
        /// Parameterless constructor so JSON deserialisation can create the object before setting
        /// properties.
        /// </summary>
        public HashedPersonType() {}

        /// <summary>
        /// localId is stored as given; hashing it is done separately by
        /// HashedPersonTypeHashingProcessor.
        /// </summary>
        public HashedPersonType(IList<HashedNameType> nameHashes, PersonType person, string localId = null)
        {
            NameHashes = nameHashes;
            Person = person;
            LocalId = localId;
        }

        /// <summary>
        /// List of hashed names within the person
        /// </summary>
        [JsonProperty(PropertyName = "nameHashes")]
	    public IList<HashedNameType> NameHashes { get; set; }

		/// <summary>
		/// Gets or sets the person.
		/// </summary>
		/// <value>
		/// The person.
		/// </value>
		[JsonProperty(PropertyName = "person")]
		public PersonType Person { get; set; }

		/// <summary>
		/// Gets or sets the local identifier.
		/// </summary>
		/// <value>
		/// The local identifier.
		/// </value>
		[JsonProperty(PropertyName = "localId")]
		public string LocalId { get; set; }
		/// <summary>
		/// Converts to json string.
		/// </summary>
		/// <returns>serialized object in json format</returns>
		public string ToJsonString()
		{
			// Property names in the output follow the JsonProperty names: nameHashes, person,
			// localId.
			return Serializer.ToJson(this);
		}

		/// <inheritdoc />
		/// <summary>
		/// Returns a <see cref="T:System.String" /> that represents the current <see cref="T:System.Object" />.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String" /> that represents the current <see cref="T:System.Object" />.
		/// </returns>
		public override string ToString() =>
			$"One of the hashes: {NameHashes?.FirstOrDefault()}, date of birth: {Person?.DateOfBirth}";
    }
}
