namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// A duplicate found for a person, together with the details its member association returned.
    /// </summary>
    public class PersonDuplicateWithDetails
    {
    }
}
