namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using System.Linq;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// A request to remove specified person registrations
    /// </summary>
    public partial class RemoveRegistrationsRequestType
    {
        /// <summary>
        /// Initializes a new instance of the
        /// RemoveRegistrationsRequestType class.
        /// </summary>
        public RemoveRegistrationsRequestType()
        {
          // The parameterless constructor fills in defaults so that PersonId and Registrations are
          // non-null and pass the null checks in Validate.
          Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// RemoveRegistrationsRequestType class.
        /// </summary>
        /// <param name="personId">Person Id</param>
        /// <param name="registrations">Information about
        /// registrations to be removed</param>
        public RemoveRegistrationsRequestType(string personId, PersonRegistrationsType registrations)
        {
            // This constructor does not call Initialize, so null arguments stay null and are
            // caught only by Validate.
            PersonId = personId;
            Registrations = registrations;
        }

        /// <summary>
        /// Gets or sets person Id
        /// </summary>
        [JsonProperty(PropertyName = "personId")]
        public string PersonId { get; set; }

        /// <summary>
        /// Gets or sets information about registrations to be removed
        /// </summary>
        [JsonProperty(PropertyName = "registrations")]
        public PersonRegistrationsType Registrations { get; set; }

      /// <summary>
      /// Validate the object.
      /// </summary>
      /// <exception cref="ValidationException">
      /// Thrown if validation fails
      /// </exception>
        public virtual void Validate()
        {
            // Only null is rejected; the empty string that Initialize sets passes this check.
            if (PersonId == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "PersonId");
            }
            if (Registrations == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Registrations");
            }
            // Always true after the check above, so the registrations are always validated.
            if (Registrations != null)
            {
                Registrations.Validate();
            }
        }
    
        /// <summary>
        /// Initializes default values. Called from the public instance
        /// constructor. 
        /// </summary>
        public void Initialize()
        {
            // Being public, this can be called again later, which resets both fields and drops any
            // registrations already set.
            PersonId = string.Empty;
            Registrations = new PersonRegistrationsType();
        }

        /// <summary>
        /// Function returns instance as string
        /// </summary>
        public override string ToString()
        {
            return $"PersonId: {PersonId} Registrations: {Registrations}";
        }
    }
}
