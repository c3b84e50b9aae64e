namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Request body for updating registrations of an existing person.
    /// </summary>
    public class UpdateRegistrationsRequestType
    {
        /// <summary>
        /// Initializes a new instance of the UpdateRegistrationsRequestType class.
        /// </summary>
        public UpdateRegistrationsRequestType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UpdateRegistrationsRequestType class.
        /// </summary>
        public UpdateRegistrationsRequestType
            (
            string personId,
            PersonRegistrationsType registrations
            )
        {
            PersonId = personId;
            Registrations = registrations;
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
