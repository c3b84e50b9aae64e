/*
 * Computes name hashes for several person names by calling the hashing API once per name, with all
 * calls running concurrently. The results are merged into one list that keeps a single entry per
 * hash, the one with the highest proximity score. An optional read-only mode sends a Prefer header
 * with each call. MoreLinq supplies the DistinctBy step the merge depends on.
 */
namespace Tormetro.ConnectId.Sdk.Core.Hashing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;

    using Api;
    using Api.Models;

    using ApiModelValidation;
    using ErrorHandlers;
    using Tormetro.ConnectServiceBus.Sdk.Logging;
    using Microsoft.Rest;
    using XmlParser.Models;

    public class HashingServiceClient : IHashingServiceClient
    {
        private readonly IHash hashingApi;
        private readonly ILogger logger;

        /// <summary>
        /// Wraps the generated service client in the Hash adapter. The constructor then rejects a
        /// null adapter or logger.
        /// </summary>
        public static HashingServiceClient CreateClient(TORMETROConnectIDHashingV6 hashing, ILogger logger)
        {
            return new HashingServiceClient(new Sdk.Core.Api.Hash(hashing), logger);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HashingServiceClient"/> class.
        /// </summary>
        /// <param name="hashingApi">An instance of the TORMETRO Connnect ID hashing service client.</param>
        internal HashingServiceClient(IHash hashingApi, ILogger logger)
        {
            // Both dependencies are checked here, so the methods below never need to test them for
            // null.
            if (hashingApi == null)
            {
                throw new ArgumentNullException(nameof(hashingApi));
            }

            if (logger == null) {
                throw new ArgumentNullException(nameof(logger));
            }

            this.hashingApi = hashingApi;
            this.logger = logger;
        }

        public async Task<IList<HashedNameType>> ComputeHashesAsync(
            IReadOnlyCollection<PersonName> personNames, bool readOnly)
        {
            // Validation comes first, so input it rejects stops the call before any request is
            // sent.
            PersonNameValidator.ValidateMany(personNames);

            this.logger.Debug("Computing hashes for person names: {0}.", personNames);
            // Null means no Prefer header; the per-name overload then passes no custom headers at
            // all.
            string prefer = readOnly ? "read-only" : null;
            // Every request starts before any is awaited. If one fails, the task from WhenAll
            // faults and the whole call throws, so no partial list is returned.
            var allHashesLists =
                await Task.WhenAll(personNames.Select(pn => this.ComputeHashesAsync(pn, prefer))).ConfigureAwait(false);
            // Sorting by descending score before DistinctBy keeps the best entry per hash. Entries
            // (H1, 90) and (H1, 70) leave only (H1, 90). OrderByDescending is stable, so on equal
            // scores the entry from the earlier name survives.
            List<HashedNameType> allNamesHashes =
                allHashesLists
                .SelectMany(x => x)
                .OrderByDescending(x => x.ProximityScore)
                .DistinctBy(x => x.Hash)
                .ToList();
            this.logger.Debug("Hashes computed.", allNamesHashes);
            return allNamesHashes;
        }

        private async Task<List<HashedNameType>> ComputeHashesAsync(PersonName personName, string prefer)
        {
            this.logger.Debug("Computing person name hashes for {0}.", personName);
            // Custom headers map each header name to its list of values, here a single Prefer
            // value.
            var preferHeader = prefer == null ? null : new Dictionary<string, List<string>> { { "Prefer", new List<string> { prefer } } };
            var response = await this.hashingApi.ComputeByRequestWithHttpMessagesAsync(personName.LastName, personName.FirstName, preferHeader).ConfigureAwait(false);
            this.logger.Debug("Received a response from the hashing service: {0}.", response);
            // OK is passed as the expected status for extracting the list of hashes.
            return response.ExtractResult<List<HashedNameType>>(HttpStatusCode.OK);
        }
    }

    public static class MoreLinq
    {
        /// <summary>
        /// Keeps the first element seen for each key and drops later ones.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector)
        {
            // One set is shared by the whole returned lazy query, so enumerating the result a
            // second time would find every key already known and yield nothing. Enumerate it once,
            // as ToList does above.
            var knownKeys = new HashSet<TKey>();
            // HashSet.Add returns false for a key already present, which filters every later
            // element with that key.
            return source.Where(element => knownKeys.Add(keySelector(element)));
        }
    }
}
