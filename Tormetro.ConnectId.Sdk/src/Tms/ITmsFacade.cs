/*
 * Internal asynchronous contract for submitting domestic transfer declarations, first pro
 * registrations, proofs of payment and player records. The three declaration methods each take a
 * TimeSpan timeout and complete with a long identifier.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration;
using Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;
using Tormetro.ConnectServiceBus.Sdk;

using DomesticTransferDeclaration =
    Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer.DomesticTransferDeclaration;
using FirstProRegistration = Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration.FirstProRegistration;
using ProofOfPayment = Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment.ProofOfPayment;

namespace Tormetro.ConnectId.Sdk.Tms
{
    internal interface ITmsFacade
    {
        Task<long> DeclareDomesticTransferAndWaitForTransferId(DomesticTransferDeclaration declaration, TimeSpan timeout);

        Task<long> DeclareFirstProRegistrationAndWaitForRegistrationId
            (FirstProRegistration registration, TimeSpan timeout);

        Task<long> ProvePaymentAndWaitForPaymentId(ProofOfPayment proofOfPayment, TimeSpan timeout);

        /// <summary>
        /// The add and update methods both take a PersonLocal and complete with a string rather
        /// than a long. They have no timeout parameter, so the caller cannot bound the wait through
        /// this interface.
        /// </summary>
        Task<string> AddPlayer(PersonLocal personLocal);
        Task<string> UpdatePlayer(PersonLocal personLocal);
    }
}
