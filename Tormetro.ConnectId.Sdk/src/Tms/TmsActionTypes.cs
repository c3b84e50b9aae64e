/*
 * String keys for player, transfer, payment and first pro registration actions. Because they are
 * const, each value is compiled into the code that reads it, so changing one means rebuilding
 * those callers.
 */
namespace Tormetro.ConnectId.Sdk.Tms
{
    public static class TmsActionTypes
    {
        public const string AddPlayer = "add-player";
        public const string UpdatePlayer = "update-player";
        public const string DomesticTransferDeclaration = "domestic-transfer-declaration";
        /// <summary>
        /// The domestic transfer confirmation key replaces "-declaration" with "-confirmation". The
        /// other two confirmation keys append "-confirmation" to their request key.
        /// </summary>
        public const string DomesticTransferConfirmation = "domestic-transfer-confirmation";
        public const string ProofOfPayment = "proof-of-payment";
        public const string ProofOfPaymentConfirmation = "proof-of-payment-confirmation";
        public const string FirstProRegistration = "first-pro-registration";
        public const string FirstProRegistrationConfirmation = "first-pro-registration-confirmation";
    }
}
