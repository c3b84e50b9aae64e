/*
 * Sends one kind of TMS request. SendRequest validates the request, serializes it to XML, encodes
 * it as UTF-8 and sends it to a fixed recipient, with the correlation id and SDK version as
 * message properties. Debug lines before and after the send carry a prefix holding the correlation
 * id, request type and request description. Any exception along the way is wrapped in
 * TmsOperationException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectId.Sdk.Tms
{
    public class TmsOperation<TRequest> where TRequest : IValidatable
    {
        /// <summary>
        /// The single recipient of every request sent by this class.
        /// </summary>
        private const string TmsRecipient = "105C3ZB_TMS";

        private readonly ITormetroConnectServiceBusClient tormetroConnectServiceBusClient;
        private readonly ITypedXmlSerializer<TRequest> requestXmlSerializer;
        private readonly Func<TRequest, string> requestToString;
        private readonly ILogger logger;

        public TmsOperation(ITormetroConnectServiceBusClient tormetroConnectServiceBusClient,
            ITypedXmlSerializer<TRequest> requestXmlSerializer,
            Func<TRequest, string> requestToString,
            ILogger logger)
        {
            this.tormetroConnectServiceBusClient = tormetroConnectServiceBusClient;
            this.requestXmlSerializer = requestXmlSerializer;
            this.requestToString = requestToString;
            this.logger = logger;
        }

        public async Task SendRequest(string correlationId, string requestType, TRequest request)
        {
            try
            {
                // The description is computed before ValidateRequest, so it runs on the
                // unvalidated request; anything it throws is wrapped like the rest.
                var requestLogger = new PrefixedLogger(logger, $"{CorrelationIdFormatter.Format(correlationId)}[ReqType: {requestType}] [Req: {requestToString(request)}]");

                ValidateRequest(request);
                requestLogger.Debug("Sending...");
                await SendMessage(correlationId, requestType, request).ConfigureAwait(false);
                // Logged only when the send task completes without an exception.
                requestLogger.Debug("Sent.");
            }
            catch (Exception exception)
            {
                // Validation, serialization and bus errors all arrive here as the inner exception,
                // including the ArgumentNullException for a null request.
                throw new TmsOperationException("An issue occurred when trying to send the request.", exception);
            }
        }

        private static void ValidateRequest(TRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request), "Request cannot be null.");
            }

            // Null is checked first because ValidateInternal is an instance call.
            request.ValidateInternal();
        }

        private Task SendMessage(string correlationId, string requestType, TRequest request)
        {
            var xmlMessage = requestXmlSerializer.Serialize(request);
            var properties = GetMessageProperties(correlationId);
            var contentOfTheMessage = Encoding.UTF8.GetBytes(xmlMessage);

            return tormetroConnectServiceBusClient.Send(TmsRecipient, contentOfTheMessage, requestType, properties);
        }

        /// <summary>
        /// Uses the same correlationId key that TmsMessageDeserializer requires on incoming
        /// messages; the version value comes from SdkVersionHelper.
        /// </summary>
        private static Dictionary<string, string> GetMessageProperties(string correlationId)
        {
            return new Dictionary<string, string>
            {
                {"correlationId", correlationId },
                {"version", SdkVersionHelper.TechnologyWithVersion }
            };
        }
    }
}
