/*
 * Declares the requests sent to the TMS, each tagged with a correlation id chosen by the caller.
 * The alias directives make FirstProRegistration and ProofOfPayment refer to the classes rather
 * than to the namespaces of the same name.
 */
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration;
using Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;

using FirstProRegistration = Tormetro.ConnectId.Sdk.Core.XmlParser.FirstProRegistration.FirstProRegistration;
using ProofOfPayment = Tormetro.ConnectId.Sdk.Core.XmlParser.ProofOfPayment.ProofOfPayment;

namespace Tormetro.ConnectId.Sdk.Tms
{
    /// <summary>
    /// Sends each TMS request under the given correlation id; confirmations arrive separately.
    /// </summary>
    public interface ITmsClient
    {
        /// <summary>
        /// AddPlayer and UpdatePlayer take the same PersonLocal payload and differ only in which
        /// method is called.
        /// </summary>
        Task AddPlayer(string correlationId, PersonLocal personLocal);
        Task UpdatePlayer(string correlationId, PersonLocal personLocal);
        Task DeclareDomesticTransfer(string correlationId, DomesticTransferDeclaration transferDeclaration);
        Task ProvePayment(string correlationId, ProofOfPayment proofOfPayment);
        Task DeclareFirstProRegistration(string correlationId, FirstProRegistration firstProRegistration);
    }
}
