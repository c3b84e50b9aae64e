namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
    /// <summary>
    /// Supplies the path of a schema file.
    /// </summary>
    public interface IPathResolver
    {
        string GetPath();
    }
}
