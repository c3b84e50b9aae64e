using Newtonsoft.Json;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
    /// <summary>
    /// This is the reply for an accepted operation; the id it carries is what later status queries
    /// use.
    /// </summary>
    public class OperationAcceptedResponseType
    {
        public OperationAcceptedResponseType()
        {
        }

        /// <summary>
        /// Because this constructor's only parameter is optional, a call with no arguments matches
        /// both constructors. The compiler picks the parameterless one, so OperationId stays null.
        /// </summary>
        public OperationAcceptedResponseType(string operationId = null)
        {
            OperationId = operationId;
        }

        /// <summary>
        /// Gets or sets operation id of the response. Using this property one can query
        /// state of operation.
        /// </summary>
        [JsonProperty(PropertyName = "operationId")]
        public string OperationId { get; set; }

        /// <summary>
        /// Serialization uses the JsonProperty name, so the output key is operationId.
        /// </summary>
        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }

        /// <summary>
        /// To string representation
        /// </summary>
        public override string ToString()
        {
            // A null OperationId prints as an empty suffix, because string concatenation treats
            // null as empty.
            return "Operation Id: " + OperationId;
        }
    }
}
