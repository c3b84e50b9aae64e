namespace Tormetro.ConnectId.Sdk.Core.XmlParser.Models
{
    /// <summary>
    /// One name variant of a person; the first name may be null.
    /// </summary>
    public class PersonName
    {
        public PersonName(string firstName, string lastName)
        {
            FirstName = firstName;
            LastName = lastName;
        }

        public string FirstName { get; }

        public string LastName { get; }

        public override string ToString()
        {
            return FirstName + " " + LastName;
        }
    }
}
