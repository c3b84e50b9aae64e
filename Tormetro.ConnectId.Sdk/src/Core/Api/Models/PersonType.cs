using Microsoft.Rest.Serialization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tormetro.ConnectId.Sdk.Core.Api.Models
{
  public class PersonType
  {
    /// <summary>
    /// The parameterless constructor leaves all four registration lists null and DateOfBirth at
    /// DateTime.MinValue.
    /// </summary>
    public PersonType() { }

    /// <summary>
    /// Initializes a new instance of the PersonType class.
    /// </summary>
    /// <param name="dateOfBirth">The person birth date</param>
    /// <param name="gender">Gender code: M - Male, F - Female, U - Undefined</param>
    /// <param name="playerRegistrations">Registration for players</param>
    /// <param name="matchOfficialRegistrations">Registration for match
    /// officials</param>
    /// <param name="teamOfficialRegistrations">Registration for team
    /// officials</param>
    /// <param name="organisationOfficialRegistrations">Registration for
    /// organisation officials</param>
    public PersonType(System.DateTime dateOfBirth, string gender = default(string), System.Collections.Generic.IList<PlayerRegistrationType> playerRegistrations = default(System.Collections.Generic.IList<PlayerRegistrationType>), System.Collections.Generic.IList<MatchOfficialRegistrationType> matchOfficialRegistrations = default(System.Collections.Generic.IList<MatchOfficialRegistrationType>), System.Collections.Generic.IList<TeamOfficialRegistrationType> teamOfficialRegistrations = default(System.Collections.Generic.IList<TeamOfficialRegistrationType>), System.Collections.Generic.IList<OrganisationOfficialRegistrationType> organisationOfficialRegistrations = default(System.Collections.Generic.IList<OrganisationOfficialRegistrationType>))
    {
      DateOfBirth = dateOfBirth;
      Gender = gender;
      // The lists are stored without null defaults, unlike PersonRegistrationsType.
      PlayerRegistrations = playerRegistrations;
      MatchOfficialRegistrations = matchOfficialRegistrations;
      TeamOfficialRegistrations = teamOfficialRegistrations;
      OrganisationOfficialRegistrations = organisationOfficialRegistrations;
    }

    /// <summary>
    /// Gets or sets the person birth date
    /// </summary>
    [JsonConverter(typeof(DateJsonConverter))]
    [JsonProperty(PropertyName = "dateOfBirth")]
    public System.DateTime DateOfBirth { get; set; }

    /// <summary>
    /// Gets or sets gender code: M - Male, F - Female, U - Undefined
    /// </summary>
    [JsonProperty(PropertyName = "gender")]
    public string Gender { get; set; }

    /// <summary>
    /// Gets or sets registration for players
    /// </summary>
    [JsonProperty(PropertyName = "playerRegistrations")]
    public System.Collections.Generic.IList<PlayerRegistrationType> PlayerRegistrations { get; set; }

    /// <summary>
    /// Gets or sets registration for match officials
    /// </summary>
    [JsonProperty(PropertyName = "matchOfficialRegistrations")]
    public System.Collections.Generic.IList<MatchOfficialRegistrationType> MatchOfficialRegistrations { get; set; }

    /// <summary>
    /// Gets or sets registration for team officials
    /// </summary>
    [JsonProperty(PropertyName = "teamOfficialRegistrations")]
    public System.Collections.Generic.IList<TeamOfficialRegistrationType> TeamOfficialRegistrations { get; set; }

    /// <summary>
    /// Gets or sets registration for organisation officials
    /// </summary>
    [JsonProperty(PropertyName = "organisationOfficialRegistrations")]
    public System.Collections.Generic.IList<OrganisationOfficialRegistrationType> OrganisationOfficialRegistrations { get; set; }

    /// <summary>
    /// Serialize the object to a JSON string.
    /// </summary>
    public string ToJsonString() => Serializer.ToJson(this);

    override public string ToString()
    {
      // A null list counts as empty. Distinct removes repeats, so an organisation with a player
      // and a team-official registration appears once.
      var associatedIds = (PlayerRegistrations ?? new PlayerRegistrationType[0]).Select(x => x.OrganisationTORMETROId)
        .Concat((MatchOfficialRegistrations ?? new MatchOfficialRegistrationType[0]).Select(x => x.OrganisationTORMETROId))
        .Concat((TeamOfficialRegistrations ?? new TeamOfficialRegistrationType[0]).Select(x => x.OrganisationTORMETROId))
        .Concat((OrganisationOfficialRegistrations ?? new OrganisationOfficialRegistrationType[0]).Select(x => x.OrganisationTORMETROId))
        .Distinct();

      // DateOfBirth is formatted with the current culture and includes a time part. For example,
      // with ids X1, X2 and X1 the list part reads [X1, X2].
      return $"DateOfBirth: {DateOfBirth}, Gender: {Gender}, Associated with organisations: [{string.Join(", ", associatedIds)}]";
    }
  }
}
