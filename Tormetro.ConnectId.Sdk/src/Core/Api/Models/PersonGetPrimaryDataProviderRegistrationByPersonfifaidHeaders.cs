using Microsoft.Rest;
using Newtonsoft.Json;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PersonGetPrimaryDataProviderRegistrationByPersonfifaidHeaders
  {
    /// <summary>
    /// Initializes a new instance of the
    /// PersonGetPrimaryDataProviderRegistrationByPersonfifaidHeaders class.
    /// </summary>
    public PersonGetPrimaryDataProviderRegistrationByPersonfifaidHeaders() { }

    /// <summary>
    /// Initializes a new instance of the
    /// PersonGetPrimaryDataProviderRegistrationByPersonfifaidHeaders class.
    /// </summary>
    public PersonGetPrimaryDataProviderRegistrationByPersonfifaidHeaders(string xMergedInto = default(string))
    {
      // This class has the same shape as PersonGetByPersonfifaidHeaders and reads the same
      // X-Merged-Into header for a different call.
      XMergedInto = xMergedInto;
    }

    /// <summary>
    /// Gets or sets when the primary person profile was provided after a merge
    /// </summary>
    [JsonProperty(PropertyName = "X-Merged-Into")]
    public string XMergedInto { get; set; }

    /// <summary>
    /// To string formatter.
    /// </summary>
    override public string ToString()
    {
      // A null header value produces the prefix alone, because string concatenation treats null as
      // empty.
      return "XMergedInto: " + XMergedInto;
    }

  }
}
