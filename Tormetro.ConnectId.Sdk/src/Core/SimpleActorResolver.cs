/*
 * An actor resolver whose Resolve returns the string it was built with on every call; Empty builds
 * one that resolves to an empty string.
 */
namespace Tormetro.ConnectId.Sdk.Core
{
    public class SimpleActorResolver : IActorResolver
    {
        private readonly string actor;
        public SimpleActorResolver(string actor)
        {
            this.actor = actor;
        }

        public string Resolve()
        {
            return actor;
        }

        internal static SimpleActorResolver Empty()
        {
            return new SimpleActorResolver(string.Empty);
        }
    }
}
