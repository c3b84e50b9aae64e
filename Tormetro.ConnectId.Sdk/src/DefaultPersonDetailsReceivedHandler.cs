/*
 * Handles a received PersonDetails by storing it in the given cache. In PersonDetailsMemoryCache
 * it is keyed by its correlation ID.
 */
namespace Tormetro.ConnectId.Sdk
{
    public class DefaultPersonDetailsReceivedHandler : IEventHandler<PersonDetails>
    {
        public IPersonDetailsCache PersonDetailsCache { get; }

        public DefaultPersonDetailsReceivedHandler(IPersonDetailsCache personDetailsCache)
        {
            PersonDetailsCache = personDetailsCache;
        }

        public void Handle(PersonDetails personDetails)
        {
            PersonDetailsCache.Put(personDetails);
        }
    }
}
