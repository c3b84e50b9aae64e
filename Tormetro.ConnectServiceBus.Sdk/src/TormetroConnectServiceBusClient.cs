/*
 * Gives applications a service bus client that encrypts what it sends and decrypts what it
 * receives. The constructor wires one authenticated TORMETROConnectServiceBusV3 instance into both
 * the message operations and the certificate downloads that encryption needs, with public
 * certificates cached in memory. Send encrypts for the recipient, merges the encryption properties
 * into the message properties and posts the message. PeekLock fetches a locked message, rebuilds
 * it from the response headers and decrypts it. Delete and Unlock then act on that lock using its
 * id and token. Every public call logs any error and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Api;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Encryption;
using Tormetro.ConnectServiceBus.Sdk.Enhancements;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Tormetro.ConnectServiceBus.Sdk.ResponseHandlers;
using Newtonsoft.Json;

namespace Tormetro.ConnectServiceBus.Sdk
{
    public class TormetroConnectServiceBusClient : BaseTormetroConnectServiceBusClient, ITormetroConnectServiceBusClient
    {
        /// <summary>
        /// How long a downloaded recipient certificate is used before it is fetched again (sooner
        /// when the certificate expires first).
        /// </summary>
        private static readonly TimeSpan PublicCertificateExpiration = TimeSpan.FromHours(1);

        private readonly IMessage messageSystem;
        /// <summary>
        /// Built with a single certificate-based algorithm, which both Send and PeekLock go
        /// through.
        /// </summary>
        private readonly IMessageCryptographyService cryptographyService;

        /// <summary>
        /// One authenticated service client serves the message operations and the certificate
        /// downloads that encryption needs.
        /// </summary>
        public TormetroConnectServiceBusClient(ConnectServiceBusEnvironment environment, ClientCredentials clientCredentials, IPrivateKeyStorage privateKeyStorage, ILogger logger) : base(logger)
        {
            // The environment code selects the authentication resource, and the tenant goes with
            // the credentials. Every request from the service client then passes through
            // AuthenticationDelegatingHandler.
            var authenticationResourceBuilder = new ConnectServiceBusAuthenticationResourceBuilder(environment.Code);
            var authenticationInformation = new AuthenticationInformation(authenticationResourceBuilder, clientCredentials, environment.Tenant);
            var serviceClient = new TORMETROConnectServiceBusV3(environment.ServiceUrl, new DelegatingHandler[] { new AuthenticationDelegatingHandler(authenticationInformation) });

            // The lambda reads serviceClient.Certificate each time it is called rather than
            // capturing the property's value now.
            var certificateClient = new TormetroConnectServiceBusCertificateClient(() => serviceClient.Certificate, logger);
            // Certificates are looked up in the memory cache or fetched through the certificate
            // client, and the provider is given the one-hour lifetime.
            var publicCertificateProvider = new PublicCertificateProvider(new PublicCertificateSource(new PublicCertificateMemoryCache(), certificateClient), PublicCertificateExpiration);
            // RSA operations get recipients' public certificates from the provider and private
            // keys from privateKeyStorage.
            var algorithm = new CertificateBasedCryptographyAlgorithm(new RSACryptographyService(publicCertificateProvider, privateKeyStorage), logger);

            this.messageSystem = serviceClient.Message;
            this.cryptographyService = new MessageCryptographyService(new[] { algorithm }, logger);
        }

        public async Task Send(string recipient, byte[] content, string action, Dictionary<string, string> properties)
        {
            try
            {
                Logger.Debug($"Sending message with action '{action}' to '{recipient}'");
                // A message without content is sent as empty content, encrypted like any other.
                var encryptionResult = await cryptographyService.EncryptAsync(content ?? new byte[0], recipient).ConfigureAwait(false);
                // Copies the caller's dictionary so that adding the encryption properties never
                // changes it; a null dictionary gives an empty copy.
                var messageProperties = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
                messageProperties.Add(encryptionResult.Properties);

                // The caller's properties and the encryption properties travel together as one
                // JSON string, and the encrypted bytes form the body.
                var result = await messageSystem.SendByRecipientAndActionAndPropertiesWithHttpMessagesAsync(
                    recipient, encryptionResult.Data, action, JsonConvert.SerializeObject(messageProperties)).ConfigureAwait(false);
                Logger.Debug("Received response for send message", result);
                // Only Created counts as success; the result is handed to ProcessResult together
                // with QueueNotFoundResponseHandler.
                await ResponseHandler.ProcessResult(HttpStatusCode.Created, result, new QueueNotFoundResponseHandler()).ConfigureAwait(false);
                Logger.Debug("Sending message has completed successfully");
            }
            catch (Exception e)
            {
                // The bare throw keeps the original exception and its stack trace after logging.
                Logger.Error(e, $"Unexpected error when trying to send a message to '{recipient}'");
                throw;
            }
        }

        public async Task<Message> PeekLock(TimeSpan timeout, CancellationToken cancellationToken)
        {
            try
            {
                Logger.Debug("Peek-locking a message");
                // The cast drops the fraction, so a 90.7-second timeout is sent as 90 and any
                // timeout under one second as 0.
                var result = await messageSystem.PeekLockByRequestWithHttpMessagesAsync((int)timeout.TotalSeconds, null, cancellationToken).ConfigureAwait(false);
                Logger.Debug("Received response for peek-lock", result);
                // No content means nothing arrived within the timeout.
                if (result.Response.StatusCode == HttpStatusCode.NoContent)
                {
                    return null;
                }

                // Any status other than NoContent is checked by ExtractResult, with Created as the
                // expected one.
                var content = await ResponseHandler.ExtractResult<byte[]>(HttpStatusCode.Created, result,
                    new QueueNotFoundResponseHandler()).ConfigureAwait(false);
                // Action and both property sets come from the response headers. Content still
                // holds the encrypted bytes until the decryption below.
                var message = new Message
                {
                    Action = result.Headers.XAction,
                    Content = content,
                    Properties = Deserialize<Dictionary<string, string>>(result.Headers.XProperties),
                    BrokerProperties = Deserialize<Dictionary<string, object>>(result.Headers.BrokerProperties)
                };

                // On failure the message stays locked; the DecryptionException carries it, with
                // its id and lock token.
                message.Content = await cryptographyService.DecryptAsync(message).ConfigureAwait(false);
                return message;
            }
            catch (Exception e)
            {
                Logger.Error(e, "Unexpected error when trying to peek-lock a message");
                throw;
            }
        }

        public async Task Delete(string messageId, string lockToken)
        {
            try
            {
                Logger.Debug($"Deleting message '{messageId}'");
                var result = await messageSystem.DeleteByRequestWithHttpMessagesAsync(messageId, lockToken).ConfigureAwait(false);
                Logger.Debug("Received response for delete message", result);
                // Delete and Unlock expect OK and pass the result to DataNotFoundRequestHandler
                // instead of the queue handler that Send and PeekLock use.
                await ResponseHandler.ProcessResult(HttpStatusCode.OK, result, new DataNotFoundRequestHandler()).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Unexpected error when trying to delete message '{messageId}'");
                throw;
            }
        }

        public async Task Unlock(string messageId, string lockToken)
        {
            try
            {
                Logger.Debug($"Unlocking message '{messageId}'");
                var result = await messageSystem.UnlockByRequestWithHttpMessagesAsync(messageId, lockToken).ConfigureAwait(false);
                Logger.Debug("Received response for unlock message", result);
                // Performs the same checks as Delete; only the endpoint differs.
                await ResponseHandler.ProcessResult(HttpStatusCode.OK, result, new DataNotFoundRequestHandler()).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.Error(e, $"Unexpected error when trying to unlock message '{messageId}'");
                throw;
            }
        }

        /// <summary>
        /// A missing header gives an empty dictionary, as a new Message has.
        /// </summary>
        private static T Deserialize<T>(string json) where T : new()
        {
            // Null or empty text gives a new T. JSON "null" deserializes to null and so also falls
            // back to new T.
            return string.IsNullOrEmpty(json) ? new T() : JsonConvert.DeserializeObject<T>(json) ?? new T();
        }
    }
}
