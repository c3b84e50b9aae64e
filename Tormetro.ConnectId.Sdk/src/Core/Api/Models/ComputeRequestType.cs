using Newtonsoft.Json;

#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable 1591
namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    /// <summary>
    /// Person's name to search for.
    /// </summary>
    public class ComputeRequestType
    {
        public ComputeRequestType() { }

        public ComputeRequestType(string lastName, string firstName = null)
        {
            this.FirstName = firstName;
            this.LastName = lastName;
        }

        /// <summary>
        /// Person's given name.
        /// </summary>
        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// Person's family name.
        /// </summary>
        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        /// <summary>
        /// Relies on the JsonProperty names, so the output uses "firstName" and "lastName".
        /// </summary>
        public string ToJsonString() =>  Serializer.ToJson(this);

        /// <summary>
        /// Converts the computed request instance to a human-readable string format.
        /// </summary>
        /// <returns>The converted string for the instance. The string consists of the `FirstName` and a `LastName`.</returns>
        public override string ToString() => this.FirstName + " " + this.LastName;
    }
}
