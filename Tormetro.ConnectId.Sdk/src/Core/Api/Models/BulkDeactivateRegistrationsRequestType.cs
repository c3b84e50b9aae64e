namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Request body for deactivating registrations of several persons in one call.
    /// </summary>
    public class BulkDeactivateRegistrationsRequestType
    {
        /// <summary>
        /// Initializes a new instance of the BulkDeactivateRegistrationsRequestType class.
        /// </summary>
        public BulkDeactivateRegistrationsRequestType()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BulkDeactivateRegistrationsRequestType class.
        /// </summary>
        public BulkDeactivateRegistrationsRequestType
            (
            IList<PersonDeactivateType> persons
            )
        {
            // The list is stored as given, not copied, so later changes by the caller show in the
            // request.
            Persons = persons;
        }

        [JsonProperty(PropertyName = "persons")]
        public IList<PersonDeactivateType> Persons { get; set; }

        public override string ToString()
        {
            return Serializer.ToJson(this);
        }
    }
}
