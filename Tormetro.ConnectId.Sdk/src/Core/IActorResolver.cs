namespace Tormetro.ConnectId.Sdk.Core
{
    /// <summary>
    /// Names the acting user sent with each write to the ID Directory; an empty name sends none.
    /// </summary>
    public interface IActorResolver
    {
        string Resolve();
    }
}
