/*
 * Holds one current private-key certificate in memory, plus a list of earlier ones. AddNewKeyAsync
 * moves the current certificate to the front of the list and makes the new one current, so the
 * list after construction reads newest to oldest. Every method finishes synchronously and returns
 * a completed task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    public class PrivateKeyMemoryStorage : IPrivateKeyStorage
    {
        private X509Certificate2 currentCertificate;
        private readonly IList<X509Certificate2> oldCertificates;

        public PrivateKeyMemoryStorage(X509Certificate2 currentCertificate, params X509Certificate2[] oldCertificates)
        {
            if (currentCertificate == null)
            {
                throw new ArgumentNullException(nameof(currentCertificate));
            }

            this.currentCertificate = currentCertificate;
            // With no old certificates, params gives an empty array and so an empty list. ToList
            // copies the array, so the caller cannot change the stored list through it.
            this.oldCertificates = oldCertificates.ToList();
        }

        public Task AddNewKeyAsync(X509Certificate2 privateKey)
        {
            if (privateKey == null)
            {
                throw new ArgumentNullException(nameof(privateKey));
            }

            oldCertificates.Insert(0, currentCertificate);
            currentCertificate = privateKey;
            return Task.CompletedTask;
        }

        public Task<X509Certificate2> GetLatestKeyAsync()
        {
            return Task.FromResult(currentCertificate);
        }

        public Task<IEnumerable<X509Certificate2>> GetPreviousKeysAsync()
        {
            // A snapshot array is returned, so a later rotation does not alter what the caller is
            // enumerating.
            return Task.FromResult(oldCertificates.ToArray().AsEnumerable());
        }
    }
}
