using System.Collections.Generic;

namespace Tormetro.ConnectServiceBus.Sdk.Encryption
{
    /// <summary>
    /// Data and Properties must travel together: decryption needs both.
    /// </summary>
    public class EncryptionResult
    {
        public EncryptionResult()
        {
            Properties = new Dictionary<string, string>();
        }

        /// <summary>
        ///     Encrypted data.
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        ///     Encryption properties that enable decryption.
        /// </summary>
        public Dictionary<string, string> Properties { get; set; }
    }
}
