namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Supplies the details (XML) of a person asked for by another member association.
    /// </summary>
    public interface IPersonDetailsProvider
    {
        string GetPersonDetails(PersonDetailsRequest personDetailsRequest);
    }
}
