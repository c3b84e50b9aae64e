using System.Collections.Generic;
using Tormetro.ConnectId.Sdk.Core.Api.Models;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Models
{
    /// <summary>
    /// What a PersonLocal document gives for registration: every name variant and the person's
    /// data.
    /// </summary>
    public class PersonData
    {
        public PersonData(IReadOnlyCollection<PersonName> names, PersonType person)
        {
            Names = names;
            Person = person;
        }

        public IReadOnlyCollection<PersonName> Names { get; }

        public PersonType Person { get; }

        public string ToJsonString()
        {
            return Serializer.ToJson(this);
        }
    }
}
