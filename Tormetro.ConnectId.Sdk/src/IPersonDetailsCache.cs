namespace Tormetro.ConnectId.Sdk
{
    /// <summary>
    /// Holds received person details; PersonDetailsCacheCleanJob drops the old ones.
    /// </summary>
    public interface IPersonDetailsCache : ICleanableInterface
    {
        void Put(PersonDetails personDetails);
    }
}
