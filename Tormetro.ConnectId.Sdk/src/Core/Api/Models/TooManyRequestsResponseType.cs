using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class TooManyRequestsResponseType
  {
    /// <summary>
    /// Initializes a new instance of the TooManyRequestsResponseType class.
    /// </summary>
    public TooManyRequestsResponseType() { }

    /// <summary>
    /// Initializes a new instance of the TooManyRequestsResponseType class.
    /// </summary>
    /// <param name="statusCode">HTTP status code</param>
    /// <param name="message">Detailed message for the developer'</param>
    public TooManyRequestsResponseType(System.Nullable<int> statusCode = default, string message = default)
    {
      // Both values default to null, so a response with no body still produces an instance.
      StatusCode = statusCode;
      // ToString returns Message unchanged, so it can return null.
      Message = message;
    }

    /// <summary>
    /// Gets or sets HTTP status code
    /// </summary>
    [JsonProperty(PropertyName = "statusCode")]
    public System.Nullable<int> StatusCode { get; set; }

    /// <summary>
    /// Gets or sets detailed message for the developer'
    /// </summary>
    [JsonProperty(PropertyName = "message")]
    public string Message { get; set; }

    /// <summary>
    /// Serialize the object to a JSON string.
    /// </summary>
    public string ToJsonString() => Serializer.ToJson(this);

    /// <summary>
    /// Returns the message.
    /// </summary>
    public override string ToString() => Message;
  }
}
