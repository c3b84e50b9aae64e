using Microsoft.Rest;
using Newtonsoft.Json;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PersonGetByPersonfifaidHeaders
  {
    /// <summary>
    /// Initializes a new instance of the PersonGetByPersonfifaidHeaders class.
    /// </summary>
    public PersonGetByPersonfifaidHeaders() { }

    /// <summary>
    /// Initializes a new instance of the PersonGetByPersonfifaidHeaders class.
    /// </summary>
    public PersonGetByPersonfifaidHeaders(string xMergedInto = default(string))
    {
      // The value is stored as given. The property is bound to the literal header name
      // X-Merged-Into through JsonProperty.
      XMergedInto = xMergedInto;
    }

    /// <summary>
    /// Gets or sets when the primary person profile was provided after a merge
    /// </summary>
    [JsonProperty(PropertyName = "X-Merged-Into")]
    public string XMergedInto { get; set; }

    /// <summary>
    /// To string formatter
    /// </summary>
    override public string ToString()
    {
      // When no merge header was present, this prints "XMergedInto: " with nothing after it.
      return "XMergedInto: " + XMergedInto;
    }

  }
}
