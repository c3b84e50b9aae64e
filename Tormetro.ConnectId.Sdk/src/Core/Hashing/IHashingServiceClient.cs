namespace Tormetro.ConnectId.Sdk.Core.Hashing
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Api.Models;

    using XmlParser.Models;

    /// <summary>
    /// Calls of the hashing service that TormetroConnectIdClient makes.
    /// </summary>
    public interface IHashingServiceClient
    {
        Task<IList<HashedNameType>> ComputeHashesAsync(IReadOnlyCollection<PersonName> personNames, bool readOnly);
    }
}
