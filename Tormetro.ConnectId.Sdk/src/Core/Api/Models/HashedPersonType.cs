namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// Person info with hashes that triggered the match
    /// </summary>
    [Obsolete]
    public partial class HashedPersonType
    {
        /// <summary>
        /// Initializes a new instance of the HashedPersonType class.
        /// </summary>
        public HashedPersonType() { }

        /// <summary>
        /// Initializes a new instance of the HashedPersonType class.
        /// </summary>
        /// <param name="nameHashes">List of matched hashes of person's
        /// names from the request</param>
        /// <param name="localId">The person's local Id</param>
        /// <param name="person">Person info with ConnectId of it</param>
        public HashedPersonType(IList<HashedNameType> nameHashes, PersonType person, string localId = default(string))
        {
            // No argument is checked here; call Validate before sending to reject null hashes or a
            // null person.
            NameHashes = nameHashes;
            LocalId = localId;
            Person = person;
        }

        /// <summary>
        /// Gets or sets list of matched hashes of person's names from
        /// the request
        /// </summary>
        [JsonProperty(PropertyName = "nameHashes")]
        public IList<HashedNameType> NameHashes { get; set; }

        /// <summary>
        /// Gets or sets person info with ConnectId of it
        /// </summary>
        [JsonProperty(PropertyName = "person")]
        public PersonType Person { get; set; }

        /// <summary>
        /// Gets or sets the person's local Id
        /// </summary>
        [JsonProperty(PropertyName = "localId")]
        public string LocalId { get; set; }

      /// <summary>
      /// Validate the object.
      /// </summary>
      /// <exception cref="ValidationException">
      /// Thrown if validation fails
      /// </exception>
        public virtual void Validate()
        {
            // Both collections are required, so null NameHashes or Person fails with the property
            // name in the message.
            if (NameHashes == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "NameHashes");
            }
            if (Person == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Person");
            }
            // After the checks above this is always true; each non-null hash is validated, and
            // null entries in the list are skipped rather than rejected.
            if (NameHashes != null)
            {
                foreach (var element in NameHashes)
                {
                    if (element != null)
                    {
                        element.Validate();
                    }
                }
            }
            // After the checks above this is always true, so the nested person is always
            // validated.
            if (Person != null)
            {
                Person.Validate();
            }
        }

        /// <summary>
        /// Function returns instance as JSON
        /// </summary>
        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }

        /// <summary>
        /// Function returns instance as string
        /// </summary>
        public override string ToString()
        {
            // Only the first hash is printed, and an empty list or a null Person prints nothing for
            // it.
            return $"One of the hashes: {NameHashes?.FirstOrDefault()}, date of birth: {Person?.DateOfBirth}";
        }
    }
}
