namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Request body for adding registrations to an existing person.
    /// </summary>
    public class AddRegistrationsRequestType
    {
        /// <summary>
        /// Initializes a new instance of the AddRegistrationsRequestType class.
        /// </summary>
        public AddRegistrationsRequestType()
        {
          // The parameterless constructor also goes through CustomInit, so a new instance never
          // starts with null PersonId or Registrations.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the AddRegistrationsRequestType class.
        /// </summary>
        public AddRegistrationsRequestType
            (
            string personId,
            PersonRegistrationsType registrations
            )
        {
            PersonId = personId;
            Registrations = registrations;
            // Runs after the assignments so that only null arguments are replaced.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        private void CustomInit()
        {
            if (PersonId == null)
            {
                // A null id becomes an empty string, so it serializes as "" rather than null.
                PersonId = System.String.Empty;
            }
            if (Registrations == null)
            {
                // A null Registrations becomes an empty object, so it serializes as {} rather than
                // null.
                Registrations = new PersonRegistrationsType();
            }
        }

        [JsonProperty(PropertyName = "personId")]
        public string PersonId { get; set; }

        [JsonProperty(PropertyName = "registrations")]
        public PersonRegistrationsType Registrations { get; set; }

        public override string ToString()
        {
            return string.Format("PersonId: {0} Registrations: {1}", this.PersonId, this.Registrations);
        }
    }
}
