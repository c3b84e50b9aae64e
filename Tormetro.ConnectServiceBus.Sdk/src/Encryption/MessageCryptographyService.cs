/*
 * Chooses which ICryptographyAlgorithm encrypts or decrypts a message, using its version number.
 * Encryption always uses the highest registered version and records that version in the
 * EncryptionVersion property. Decryption reads the property back and dispatches to the algorithm
 * with the same version, so messages from older algorithms stay readable after newer ones are
 * added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    public class MessageCryptographyService : IMessageCryptographyService
    {
        private readonly ILogger logger;
        private readonly IReadOnlyCollection<ICryptographyAlgorithm> algorithms;
        public const string EncryptionVersionKey = "EncryptionVersion";

        public MessageCryptographyService(IReadOnlyCollection<ICryptographyAlgorithm> algorithms, ILogger logger)
        {
            if (algorithms == null || algorithms.Count == 0)
            {
                throw new ArgumentException("algorithms");
            }

#pragma warning disable CA1062 // Validate arguments of public methods
            // Versions must be unique because decryption looks an algorithm up by version alone;
            // for example, two algorithms that both report 1 are rejected.
            if (algorithms.Select(x => x.Version).Distinct().Count() != algorithms.Count)
            {
                throw new ArgumentException("Collection of algorithms cannot contain items with the same version");
            }
#pragma warning restore CA1062 // Validate arguments of public methods

            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            // The list is sorted in descending order so that First() in EncryptAsync is the newest
            // algorithm; for example, with versions 1 and 2, encryption uses 2.
            this.algorithms = algorithms.OrderByDescending(x => x.Version).ToList();
        }

        public async Task<EncryptionResult> EncryptAsync(byte[] data, string queueIdentifier)
        {
            this.logger.Debug($"Starting selection of algorithm used for encryption for '{queueIdentifier}'");
            var selectedAlgorithm = this.algorithms.First();

            this.logger.Debug($"Encrypting content for '{queueIdentifier}' using selected algorithm version '{selectedAlgorithm.Version}'");
            var result = await selectedAlgorithm.EncryptAsync(data, queueIdentifier).ConfigureAwait(false);
            // This entry is written after the algorithm returns, so it replaces any same-named
            // property the algorithm set.
            result.Properties[EncryptionVersionKey] = selectedAlgorithm.Version.ToString();
            this.logger.Debug($"Encryption was done successfully for '{queueIdentifier}' using selected algorithm version '{selectedAlgorithm.Version}'");

            return result;
        }

        /// <summary>
        /// The method is not async, so the checks below throw directly from the call rather than
        /// through the returned task, and the algorithm's own task is handed back as is.
        /// </summary>
        public Task<byte[]> DecryptAsync(Message message)
        {
            var properties = message.Properties;
            if (!properties.ContainsKey(EncryptionVersionKey))
            {
                throw new DecryptionException("There is no 'EncryptionVersion' parameter provided in 'properties' collection.", message);
            }

            // A non-numeric value such as "v1" fails parsing here; a valid number with no
            // registered algorithm is rejected further down.
            if (!int.TryParse(properties[EncryptionVersionKey], out var version))
            {
                throw new DecryptionException($"Unable to parse algorithm version from '{properties[EncryptionVersionKey]}'", message);
            }

            var algorithm = this.algorithms.FirstOrDefault(x => x.Version == version);
            if (algorithm == null)
            {
                throw new DecryptionException($"There is no cryptography algorithm that can support '{version}' version.", message);
            }

            this.logger.Debug($"Decrypting message content using algorithm for version '{version}'");
            return algorithm.DecryptAsync(message);
        }
    }
}
