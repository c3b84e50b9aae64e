/*
 * Sends the outgoing TMS requests over the service bus. Each public method picks one of four
 * TmsOperation instances and hands it the caller's correlation id, a fixed request type string and
 * the payload; the operation then validates, serializes and sends. All four operations share the
 * bus client and logger, and each gets its own XmlValidatingSerializer on the same directory
 * resolver plus a function that describes the request for log lines.
 */
using System;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core;
using Tormetro.ConnectId.Sdk.Core.XmlParser;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration;
using Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectId.Sdk.Tms
{
    public class TmsClient : ITmsClient
    {
        private readonly TmsOperation<PersonLocal> personOperation;
        private readonly TmsOperation<DomesticTransferDeclaration> domesticTransferDeclarationOperation;
        private readonly TmsOperation<ProofOfPayment> proofOfPaymentOperation;
        private readonly TmsOperation<FirstProRegistration> firstProRegistrationOperation;

        public TmsClient(ITormetroConnectServiceBusClient tormetroConnectServiceBusClient,
            ILogger logger,
            IDirectoryResolver directoryResolver)
        {
            // The bus client and logger are checked here; directoryResolver is passed on
            // unchecked.
            if (tormetroConnectServiceBusClient == null)
            {
                throw new ArgumentNullException(nameof(tormetroConnectServiceBusClient));
            }
            if (logger == null)
            {
                throw new ArgumentNullException(nameof(logger));
            }

            // The describing functions read nested members such as declaration.PersonLocal or
            // registration.Club; TmsOperation calls them inside its try, so a null there ends up
            // as a TmsOperationException.
            personOperation = new TmsOperation<PersonLocal>(tormetroConnectServiceBusClient,
               new XmlValidatingSerializer<PersonLocal>(directoryResolver),
                personLocal => $"PersonLocal (TORMETRO_ID = {personLocal.PersonTORMETROId})",
                logger);

            domesticTransferDeclarationOperation = new TmsOperation<DomesticTransferDeclaration>(tormetroConnectServiceBusClient,
                new XmlValidatingSerializer<DomesticTransferDeclaration>(directoryResolver),
                declaration => $"DTD (Player's TORMETRO_ID = {declaration.PersonLocal.PersonTORMETROId})",
                logger);
            
            proofOfPaymentOperation = new TmsOperation<ProofOfPayment>(tormetroConnectServiceBusClient,
                new XmlValidatingSerializer<ProofOfPayment>(directoryResolver),
                proof => $"Proof of payment (Tms Transfer_ID = {proof.TmsTransferId})",
                logger);

            firstProRegistrationOperation = new TmsOperation<FirstProRegistration>(tormetroConnectServiceBusClient,
                new XmlValidatingSerializer<FirstProRegistration>(directoryResolver),
                registration => $"FirstProRegistration (Player's TORMETRO_ID = {registration.Player.PersonTORMETROId}, Club's TORMETRO_ID = {registration.Club.ClubTORMETROId})",
                logger);
        }

        /// <summary>
        /// AddPlayer and UpdatePlayer share personOperation and differ only in the request type,
        /// which becomes the message type on the bus.
        /// </summary>
        public Task AddPlayer(string correlationId, PersonLocal personLocal)
            => personOperation.SendRequest(correlationId, "add-player", personLocal);

        public Task UpdatePlayer(string correlationId, PersonLocal personLocal)
            => personOperation.SendRequest(correlationId, "update-player", personLocal);

        /// <summary>
        /// Returns the send task only; any response to the declaration has to be awaited by the
        /// caller, as TmsFacade does.
        /// </summary>
        public Task DeclareDomesticTransfer(string correlationId, DomesticTransferDeclaration transferDeclaration)
            => domesticTransferDeclarationOperation.SendRequest(correlationId, "domestic-transfer-declaration", transferDeclaration);

        public Task ProvePayment(string correlationId, ProofOfPayment proofOfPayment)
            => proofOfPaymentOperation.SendRequest(correlationId, "proof-of-payment", proofOfPayment);

        public Task DeclareFirstProRegistration(string correlationId, FirstProRegistration firstProRegistration)
            => firstProRegistrationOperation.SendRequest(correlationId, "first-pro-registration", firstProRegistration);
    }
}
