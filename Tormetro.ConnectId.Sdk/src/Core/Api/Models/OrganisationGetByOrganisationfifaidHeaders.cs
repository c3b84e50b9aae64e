using Microsoft.Rest;
using Newtonsoft.Json;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class OrganisationGetByOrganisationfifaidHeaders
  {
    /// <summary>
    /// Initializes a new instance of the OrganisationGetByOrganisationfifaidHeaders class.
    /// </summary>
    public OrganisationGetByOrganisationfifaidHeaders() { }

    /// <summary>
    /// Initializes a new instance of the OrganisationGetByOrganisationfifaidHeaders class.
    /// </summary>
    public OrganisationGetByOrganisationfifaidHeaders(string xMergedInto = default(string))
    {
      XMergedInto = xMergedInto;
    }

    /// <summary>
    /// Gets or sets the primary organisation the requested one was merged into
    /// </summary>
    [JsonProperty(PropertyName = "X-Merged-Into")]
    public string XMergedInto { get; set; }

    /// <summary>
    /// To string formatter
    /// </summary>
    override public string ToString()
    {
      return "XMergedInto: " + XMergedInto;
    }

  }
}
