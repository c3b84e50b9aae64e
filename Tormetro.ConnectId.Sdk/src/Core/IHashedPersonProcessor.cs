namespace Tormetro.ConnectId.Sdk.Core
{
    /// <summary>
    /// Prepares a hashed person before it is registered.
    /// </summary>
    public interface IHashedPersonProcessor
    {
        HashedPersonType Process(HashedPersonType person);
    }
}
