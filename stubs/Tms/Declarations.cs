// Part of the TMS replacement (see TmsReplacement.cs): what the TMS keeps in memory and the rules
// by which it assigns a new id to a declaration or refuses it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration;
using Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectId.Sdk.Tms;
using Tormetro.ConnectId.Sdk.Tms.MessageHandlers;
using Tormetro.ConnectServiceBus.Sdk;

using FirstProRegistration = Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration.FirstProRegistration;
using ProofOfPayment = Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment.ProofOfPayment;

namespace Tms.Stub
{
    /// <summary>
    /// Turns each declaration into a confirmation or an error, drawing every new id from one
    /// counter shared by transfers, first registrations and proofs of payment, so ids stay unique
    /// across all three. A transfer is refused when both clubs have the same id, or when both are
    /// missing. A proof of payment is accepted only for a transfer id that this instance's Declare
    /// issued. A second first registration for a player is refused, but it still uses up an id.
    /// </summary>
    internal sealed class Declarations
    {
        private long lastId;
        private readonly ConcurrentDictionary<long, DomesticTransferDeclaration> transfers = new ConcurrentDictionary<long, DomesticTransferDeclaration>();
        private readonly ConcurrentDictionary<string, long> firstProRegistrations = new ConcurrentDictionary<string, long>();
        private readonly ConcurrentDictionary<string, PersonLocal> players = new ConcurrentDictionary<string, PersonLocal>();

        public IEnumerable<IMessageHandler> CreateHandlers(ITormetroConnectServiceBusClient client, TmsMessageDeserializer deserializer)
        {
            var addPlayer = new AddPlayerHandler(deserializer);
            addPlayer.TmsAddPlayerReceived += (player, sender) => KeepPlayer(TmsActionTypes.AddPlayer, player, sender);
            var updatePlayer = new UpdatePlayerHandler(deserializer);
            updatePlayer.TmsUpdatePlayerReceived += (player, sender) => KeepPlayer(TmsActionTypes.UpdatePlayer, player, sender);

            return new IMessageHandler[]
            {
                addPlayer,
                updatePlayer,
                new DeclarationHandler<DomesticTransferDeclaration, DomesticTransferDeclarationResponse>(
                    TmsActionTypes.DomesticTransferDeclaration, TmsActionTypes.DomesticTransferConfirmation, client, deserializer,
                    Declare, error => new DomesticTransferDeclarationResponse(new Error(error))),
                new DeclarationHandler<FirstProRegistration, FirstProRegistrationResponse>(
                    TmsActionTypes.FirstProRegistration, TmsActionTypes.FirstProRegistrationConfirmation, client, deserializer,
                    Register, error => new FirstProRegistrationResponse(new Error(error))),
                new DeclarationHandler<ProofOfPayment, ProofOfPaymentResponse>(
                    TmsActionTypes.ProofOfPayment, TmsActionTypes.ProofOfPaymentConfirmation, client, deserializer,
                    Prove, error => new ProofOfPaymentResponse(new Error(error)))
            };
        }

        private void KeepPlayer(string action, PersonLocal player, string sender)
        {
            players[player.PersonTORMETROId] = player;
            Console.WriteLine($"TMS: {action} from {sender}: player {player.PersonTORMETROId} kept");
        }

        private DomesticTransferDeclarationResponse Declare(DomesticTransferDeclaration declaration)
        {
            if (declaration.EngagingClub?.ClubTORMETROId == declaration.ReleasingClub?.ClubTORMETROId)
            {
                return new DomesticTransferDeclarationResponse(new Error("The engaging club and the releasing club are the same club."));
            }

            var transferId = NextId();
            transfers[transferId] = declaration;
            return new DomesticTransferDeclarationResponse(new DomesticTransferConfirmation(transferId));
        }

        private FirstProRegistrationResponse Register(FirstProRegistration registration)
        {
            var registrationId = NextId();
            if (!firstProRegistrations.TryAdd(registration.Player.PersonTORMETROId, registrationId))
            {
                return new FirstProRegistrationResponse(new Error($"Player {registration.Player.PersonTORMETROId} already has a first professional registration."));
            }

            return new FirstProRegistrationResponse(new FirstProRegistrationConfirmation(registrationId));
        }

        private ProofOfPaymentResponse Prove(ProofOfPayment proofOfPayment)
        {
            if (!transfers.ContainsKey(proofOfPayment.TmsTransferId))
            {
                return new ProofOfPaymentResponse(new Error($"No transfer with TMS transfer id {proofOfPayment.TmsTransferId} was declared."));
            }

            return new ProofOfPaymentResponse(new ProofOfPaymentConfirmation(NextId()));
        }

        private long NextId()
        {
            return Interlocked.Increment(ref lastId);
        }
    }
}
