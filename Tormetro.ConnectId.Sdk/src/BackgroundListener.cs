/*
 * Wraps an ExtensibleBackgroundListener in a fixed handler chain: a person-details handler, a
 * person-details-request handler and a generic handler that raises GenericMessageReceived. The
 * settings properties and the MessageReceiving and ServiceBusExceptionOccurred events pass
 * straight through to the inner listener. The two typed person events pass through to their own
 * handlers. RunAsync starts the optional cache clean job and returns the inner listener's receive
 * loop. If the request handler fails to send a reply, that failure goes into the inner listener's
 * exception reporting.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Authentication;
using Tormetro.ConnectServiceBus.Sdk.Encryption;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectId.Sdk
{
    public sealed class BackgroundListener
    {
        public delegate void MessageEventHandler(Message message);

        public delegate void TormetroConnectServiceBusExceptionEventHandler(Exception exception);

        public delegate void PersonDetailsEventHandler(PersonDetails personDetails);

        public delegate void PersonDetailsRequestEventHandler(PersonDetailsRequest personDetailsRequest);

        private readonly ExtensibleBackgroundListener extensibleBackgroundListener;
        private readonly ICacheCleanJob cleanJob;
        private readonly PersonDetailsHandler personDetailsHandler;
        private readonly PersonDetailsRequestHandler personDetailsRequestHandler;
        /// <summary>
        /// The inner listener picks the first handler in this list that accepts an action, so list
        /// order decides precedence. The list is handed to the inner listener by reference, so
        /// entries inserted later by the four-argument constructor are still seen by it.
        /// </summary>
        private readonly List<IMessageHandler> messageHandlers;

        public int ExceptionCounterLimit
        {
            get => extensibleBackgroundListener.ExceptionCounterLimit;
            set => extensibleBackgroundListener.ExceptionCounterLimit = value;
        }

        public TimeSpan ExceptionSleepTime
        {
            get => extensibleBackgroundListener.ExceptionSleepTime;
            set => extensibleBackgroundListener.ExceptionSleepTime = value;
        }

        public TimeSpan PeekLockTimeout
        {
            get => extensibleBackgroundListener.PeekLockTimeout;
            set => extensibleBackgroundListener.PeekLockTimeout = value;
        }

        public event MessageEventHandler MessageReceiving
        {
            add => extensibleBackgroundListener.MessageReceiving += value;
            remove => extensibleBackgroundListener.MessageReceiving -= value;
        }

        public event TormetroConnectServiceBusExceptionEventHandler ServiceBusExceptionOccurred
        {
            add => extensibleBackgroundListener.ServiceBusExceptionOccurred += value;
            remove => extensibleBackgroundListener.ServiceBusExceptionOccurred -= value;
        }

        /// <summary>
        /// The empty default subscriber lets the generic handler raise this event even when the
        /// client has not subscribed.
        /// </summary>
        public event MessageEventHandler GenericMessageReceived = l => { };

        public event PersonDetailsRequestEventHandler PersonDetailsRequestReceived
        {
            add => personDetailsRequestHandler.PersonDetailsRequestReceived += value;
            remove => personDetailsRequestHandler.PersonDetailsRequestReceived -= value;
        }

        public event PersonDetailsEventHandler PersonDetailsReceived
        {
            add => personDetailsHandler.PersonDetailsReceived += value;
            remove => personDetailsHandler.PersonDetailsReceived -= value;
        }

        /// <summary>
        /// Chains to the two-argument constructor first, so the default list of three handlers
        /// exists before custom handlers are inserted.
        /// </summary>
        public BackgroundListener(
            ITormetroConnectServiceBusClient client,
            ILogger logger,
            IEnumerable<IMessageHandler> customMessageHandlers = null,
            ICacheCleanJob cleanJob = null)
            : this(client, logger)
        {
            // A null clean job means RunAsync starts no cleanup.
            this.cleanJob = cleanJob;

            if (customMessageHandlers == null) return;
            // Inserting before the last entry keeps the generic handler last. For example, with 3
            // default handlers the index is 2, which gives details, request, the custom handlers,
            // then generic.
            var insertAtIndex = messageHandlers.Count - 1;

            messageHandlers.InsertRange(insertAtIndex, customMessageHandlers);
        }

        public BackgroundListener(
            ITormetroConnectServiceBusClient client,
            ILogger logger)
        {
            personDetailsHandler = new PersonDetailsHandler();
            personDetailsRequestHandler = new PersonDetailsRequestHandler();
            messageHandlers = new List<IMessageHandler>
            {
                personDetailsHandler,
                personDetailsRequestHandler,
                new GenericMessageHandler(message => { GenericMessageReceived(message); })
            };
            // The listener is built here, after the handler list, because the generic handler's
            // lambda and the typed events rely on handlers that already exist.
            extensibleBackgroundListener = new ExtensibleBackgroundListener(client, logger, messageHandlers);

            // When sending response to request for details, any failure shall be reported back to the client
            personDetailsRequestHandler.FailedToSendPersonDetails += (sender, args) =>
            {
                // The failure is logged and raised through ServiceBusExceptionOccurred, like any
                // other listener error, instead of surfacing inside message handling.
                extensibleBackgroundListener.LetClientHandleServiceBusException(
                    args.Exception,
                    args.Exception.Message
                );
            };
        }

        /// <summary>
        /// Builds a service bus client from the environment, credentials and key storage, and sets
        /// no clean job.
        /// </summary>
        public BackgroundListener(
            ConnectServiceBusEnvironment environment,
            ClientCredentials clientCredentials,
            IPrivateKeyStorage privateKeyStorage,
            ILogger logger)
            : this(
                new TormetroConnectServiceBusClient(environment, clientCredentials, privateKeyStorage, logger),
                logger
            )
        {
        }

        /// <summary>
        /// Same as the previous constructor, but also keeps a clean job that RunAsync will start.
        /// </summary>
        public BackgroundListener(
            ConnectServiceBusEnvironment environment,
            ClientCredentials clientCredentials,
            IPrivateKeyStorage privateKeyStorage,
            ILogger logger,
            PersonDetailsCacheCleanJob cleanJob
        )
            : this(
                new TormetroConnectServiceBusClient(environment, clientCredentials, privateKeyStorage, logger),
                logger
            )
        {
            this.cleanJob = cleanJob;
        }

        public Task RunAsync(CancellationToken cancellationToken)
        {
            // The clean job's task is not awaited. It runs alongside the receive loop and stops on
            // the same token, and the returned task tracks only the loop.
            cleanJob?.RunAsync(cancellationToken);
            
            return extensibleBackgroundListener.RunAsync(cancellationToken);
        }

        /// <summary>
        /// Cancels the run after the given timeout. Reaching the timeout ends the method normally,
        /// while a cancellation that this token source did not cause is rethrown.
        /// </summary>
        public async Task RunWithTimeoutAsync(TimeSpan timeout)
        {
            using (var tokenSource = new CancellationTokenSource(timeout))
            {
                try
                {
                    await RunAsync(tokenSource.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    // Only the OperationCanceledException caused by this method's own timeout is
                    // swallowed.
                    if (!tokenSource.IsCancellationRequested)
                    {
                        throw;
                    }
                }
            }
        }

        internal void LetClientHandleServiceBusException(Exception ex, string context)
        {
            extensibleBackgroundListener.LetClientHandleServiceBusException(ex, context);
        }
    }
}
