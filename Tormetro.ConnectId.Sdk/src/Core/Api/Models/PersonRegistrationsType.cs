using Microsoft.Rest;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  /// <summary>
  /// Registration details for the match official, team official, player and
  /// organisation official
  /// </summary>
  public class PersonRegistrationsType
  {
    /// <summary>
    /// Initializes a new instance of the PersonRegistrationsType class.
    /// </summary>
    public PersonRegistrationsType()
    {
      // The parameterless constructor also runs CustomInit, so the deserialiser starts from empty
      // lists rather than nulls.
      CustomInit();
    }

    /// <summary>
    /// Initializes a new instance of the PersonRegistrationsType class.
    /// </summary>
    public PersonRegistrationsType(System.Collections.Generic.IList<PlayerRegistrationType> playerRegistrations, System.Collections.Generic.IList<MatchOfficialRegistrationType> matchOfficialRegistrations, System.Collections.Generic.IList<TeamOfficialRegistrationType> teamOfficialRegistrations, System.Collections.Generic.IList<OrganisationOfficialRegistrationType> organisationOfficialRegistrations)
    {
      // Nulls passed here are replaced by CustomInit below, so after construction the four lists
      // are never null.
      PlayerRegistrations = playerRegistrations;
      MatchOfficialRegistrations = matchOfficialRegistrations;
      TeamOfficialRegistrations = teamOfficialRegistrations;
      OrganisationOfficialRegistrations = organisationOfficialRegistrations;
      // CustomInit must run after the assignments; if it ran first, the null arguments would
      // overwrite the defaults it sets.
      CustomInit();
    }

    /// <summary>
    /// An initialization method that performs custom operations like setting
    /// defaults
    /// </summary>
    private void CustomInit()
    {
      // Each list is defaulted on its own. Lists that were passed in are kept and never copied.
      if (PlayerRegistrations == null)
      {
        PlayerRegistrations = new List<PlayerRegistrationType>();
      }

      if (MatchOfficialRegistrations == null)
      {
        MatchOfficialRegistrations = new List<MatchOfficialRegistrationType>();
      }

      if (OrganisationOfficialRegistrations == null)
      {
        OrganisationOfficialRegistrations = new List<OrganisationOfficialRegistrationType>();
      }

      if (TeamOfficialRegistrations == null)
      {
        TeamOfficialRegistrations = new List<TeamOfficialRegistrationType>();
      }
    }


    /// <summary>
    /// Gets or sets registration for players (If null then is responsability
    /// of the data provider to fill based on the person registrations)
    /// </summary>
    [JsonProperty(PropertyName = "playerRegistrations")]
    public System.Collections.Generic.IList<PlayerRegistrationType> PlayerRegistrations { get; set; }

    /// <summary>
    /// Gets or sets registration for match officials (If null then is
    /// responsability of the data provider to fill based on the person
    /// registrations)
    /// </summary>
    [JsonProperty(PropertyName = "matchOfficialRegistrations")]
    public System.Collections.Generic.IList<MatchOfficialRegistrationType> MatchOfficialRegistrations { get; set; }

    /// <summary>
    /// Gets or sets registration for team officials (If null then is
    /// responsability of the data provider to fill based on the person
    /// registrations)
    /// </summary>
    [JsonProperty(PropertyName = "teamOfficialRegistrations")]
    public System.Collections.Generic.IList<TeamOfficialRegistrationType> TeamOfficialRegistrations { get; set; }

    /// <summary>
    /// Gets or sets registration for organisation officials (If null then is
    /// responsability of the data provider to fill based on the person
    /// registrations)
    /// </summary>
    [JsonProperty(PropertyName = "organisationOfficialRegistrations")]
    public System.Collections.Generic.IList<OrganisationOfficialRegistrationType> OrganisationOfficialRegistrations { get; set; }


    /// <summary>
    /// ToString serialises the whole object. After construction the lists hold at least an empty
    /// array, so they appear as [] rather than null.
    /// </summary>
    override public string ToString()
    {
      return Serializer.ToJson(this);
    }
  }
}
