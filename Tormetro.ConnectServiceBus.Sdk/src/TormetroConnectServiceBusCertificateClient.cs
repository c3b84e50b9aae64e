/*
 * Uploads and downloads certificates through a certificate API object, logging each step and
 * passing every response to the inherited response handler. A factory supplies that API object
 * once, in the constructor. The convenience constructor builds it from an environment and
 * credentials by putting an authenticating HTTP handler in front of the generated client. Each
 * operation awaits the HTTP call, gives the result to the handler with 200 OK as the expected
 * status, and logs and rethrows any exception.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Tormetro.ConnectServiceBus.Sdk.Api;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Tormetro.ConnectServiceBus.Sdk.ResponseHandlers;
using Microsoft.Rest;

namespace Tormetro.ConnectServiceBus.Sdk
{
    public class TormetroConnectServiceBusCertificateClient : BaseTormetroConnectServiceBusClient, ITormetroConnectServiceBusCertificateClient
    {
        private readonly ICertificate certificateSystem;

        /// <summary>
        /// base(logger) runs before these checks, but a null factory or logger still throws before
        /// the factory is ever invoked.
        /// </summary>
        public TormetroConnectServiceBusCertificateClient(Func<ICertificate> certificateSystemFactory, ILogger logger) : base(logger)
        {
            if (certificateSystemFactory == null)
            {
                throw new ArgumentNullException(nameof(certificateSystemFactory));
            }

            if (logger == null)
            {
                throw new ArgumentNullException(nameof(logger));
            }

            // The factory runs exactly once; every later call uses this same instance.
            this.certificateSystem = certificateSystemFactory();
        }

        /// <summary>
        /// The lambda defers building the API object until after the argument checks in the chained
        /// constructor have passed.
        /// </summary>
        public TormetroConnectServiceBusCertificateClient(ConnectServiceBusEnvironment environment, ClientCredentials clientCredentials, ILogger logger)
            : this(() => BuildCertificateSystem(environment, clientCredentials), logger)
        {
        }

        /// <summary>
        /// Chain: the environment code feeds the authentication resource builder, the credentials
        /// and tenant form the authentication information, and the resulting delegating handler
        /// wraps every request sent to ServiceUrl.
        /// </summary>
        private static Certificate BuildCertificateSystem(ConnectServiceBusEnvironment environment, ClientCredentials clientCredentials)
        {
            var authenticationResourceBuilder = new ConnectServiceBusAuthenticationResourceBuilder(environment.Code);
            var authenticationInformation = new AuthenticationInformation(authenticationResourceBuilder, clientCredentials, environment.Tenant);
            var authenticationDelegatingHandler = new AuthenticationDelegatingHandler(authenticationInformation);

            return new Certificate(new TORMETROConnectServiceBusV3(environment.ServiceUrl, new DelegatingHandler[] { authenticationDelegatingHandler }));
        }

        public async Task UploadCertificate(byte[] rawData)
        {
            // This check sits outside the try block, so a null or empty payload throws without
            // being logged; note that the message, not the parameter name, is "rawData".
            if (rawData == null || rawData.Length == 0)
            {
                throw new ArgumentException("rawData");
            }

            try
            {
                Logger.Debug("Uploading certificate");
                var result = await certificateSystem.UploadWithHttpMessagesAsync(rawData).ConfigureAwait(false);
                Logger.Debug("Received response for upload certificate", result);
                // The untyped response is wrapped so that it fits the handler's typed response
                // interface; nothing is returned on success.
                await ResponseHandler.ProcessResult(HttpStatusCode.OK, new HttpOperationResponseWrapper<object>(result)).ConfigureAwait(false);
                Logger.Debug("Uploading certificate has completed successfully");
            }
            catch (Exception e)
            {
                // A bare throw rethrows the original exception with its stack trace intact, after
                // it has been logged.
                Logger.Error(e, "Unexpected error when trying to upload a certificate");
                throw;
            }
        }

        public async Task<byte[]> DownloadCertificate(string queueIdentifier)
        {
            try
            {
                Logger.Debug("Downloading certificate");
                var result = await certificateSystem.DownloadByQueueidentifierWithHttpMessagesAsync(queueIdentifier).ConfigureAwait(false);
                Logger.Debug("Received response for download certificate", result);
                // Unlike upload, the raw response goes to the handler unwrapped, together with a
                // DataNotFoundRequestHandler; the handler yields the byte array.
                return await ResponseHandler.ExtractResult<byte[]>(HttpStatusCode.OK, result,
                    new DataNotFoundRequestHandler()).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Logger.Error(e, "Unexpected error when trying to download a certificate");
                throw;
            }
        }
    }
}
