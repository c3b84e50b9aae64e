/*
 * Runs the receive loop. Each pass peek-locks a message from the client and picks the first
 * registered handler that accepts its lowercased action. The message is deleted if the handler
 * returns and unlocked if it throws. Other errors, including decryption and cryptography failures,
 * are logged and raised through ServiceBusExceptionOccurred, and the loop goes on until the token
 * is cancelled. Each log line carries a per-instance listener ID prefix, and lines about a message
 * also carry its correlation ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.Enhancements;
using Tormetro.ConnectId.Sdk.MessageHandlers;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Logging;

namespace Tormetro.ConnectId.Sdk
{
    internal class ExtensibleBackgroundListener
    {
        private readonly ITormetroConnectServiceBusClient client;
        private readonly Tormetro.ConnectServiceBus.Sdk.Logging.ILogger logger;
        private readonly IReadOnlyCollection<IMessageHandler> messageHandlers;

        public int ExceptionCounterLimit { get; set; } = 10;
        public TimeSpan ExceptionSleepTime { get; set; } = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Passed to every PeekLock call as the wait for a message.
        /// </summary>
        public TimeSpan PeekLockTimeout { get; set; } = TimeSpan.FromMinutes(1);

        /// <summary>
        /// The empty default subscribers let these events be raised when nobody has subscribed.
        /// </summary>
        public event BackgroundListener.MessageEventHandler MessageReceiving = l => { };
        public event BackgroundListener.TormetroConnectServiceBusExceptionEventHandler ServiceBusExceptionOccurred = l => { };

        public ExtensibleBackgroundListener(
            ITormetroConnectServiceBusClient client,
            ILogger logger, 
            IReadOnlyCollection<IMessageHandler> messageHandlers)
        {
            this.client = client;
            // Each listener gets its own random ID, so interleaved logs from several listeners can
            // be told apart.
            this.logger = new PrefixedLogger(logger, $"[LID: {Guid.NewGuid():D}] ");
            this.messageHandlers = messageHandlers;
        }

        public async Task RunAsync(CancellationToken cancellationToken)
        {
            LogRegisteredHandlers();

            var exceptionCounter = 0;
            while (true)
            {
                // The loop's only exit is this throw, which sits outside the try so the catches
                // below never see it. If PeekLock itself throws OperationCanceledException, that
                // error is reported by the general catch first, and the next pass exits here.
                if (cancellationToken.IsCancellationRequested)
                {
                    logger.Debug("Terminating...");
                    cancellationToken.ThrowIfCancellationRequested();
                }

                try
                {
                    var message = await client.PeekLock(PeekLockTimeout, cancellationToken).ConfigureAwait(false);
                    // When no message arrives the loop simply polls again, and the exception
                    // counter is left unchanged.
                    if (message == null) continue;

                    logger.Debug($"{GetFormattedCorrelationId(message)}Received and locked a message: {message}");
                    MessageReceiving(message);

                    try
                    {
                        // Handlers are asked with the lowercase action, and a null action stays
                        // null.
                        var actionInLowercase = message.Action?.ToLowerInvariant();
                        var handler = SelectHandlerFor(actionInLowercase);
                        if (handler == null)
                        {
                            // This throw is caught by the inner catch, so a message nobody can
                            // handle is unlocked rather than deleted.
                            throw new Exception("Message with unrecognized action type '" + actionInLowercase +
                                                "' was not processed, because no generic message handler was provided.");
                        }

                        logger.Debug($"Processing message using {handler}");

                        // A handler that returns without throwing counts as success.
                        handler.Handle(actionInLowercase, message);
                        logger.Debug($"The message with ID: {message.Id} was processed properly. It will be deleted now.");
                    }
                    catch (Exception handlerException)
                    {
                        logger.Error(handlerException,
                            $"The message with ID: {message.Id} was NOT processed properly. It will be unlocked now.");

                        // A handler failure is not counted toward the pause and is not raised to
                        // the client. If Unlock throws, that error goes to the outer catches
                        // instead.
                        await client.Unlock(message.Id, message.LockToken).ConfigureAwait(false);
                        continue;
                    }

                    // Deleting only after the handler succeeds means a failed message is never
                    // lost here. A full success resets the error streak.
                    await client.Delete(message.Id, message.LockToken).ConfigureAwait(false);
                    exceptionCounter = 0;
                }
                catch (DecryptionException e)
                {
                    // Decryption and cryptography failures are reported without touching the
                    // counter, so they never trigger the pause.
                    logger.Error($"{GetFormattedCorrelationId(e.ServiceBusMessage)}Failed to decrypt content of received and locked message: {e.ServiceBusMessage}");
                    LetClientHandleServiceBusException(e, e.Message);
                }
                catch(CryptographyException e)
                {
                    LetClientHandleServiceBusException(e, e.Message);
                }
                catch (Exception e)
                {
                    LetClientHandleServiceBusException(e, "Message processing resulted with an exception");

                    // With the default limit of 10, errors 1 to 11 raise the counter to 11. The
                    // 12th error finds 11 > 10, sleeps for ExceptionSleepTime and resets the
                    // counter to 0.
                    if (exceptionCounter > ExceptionCounterLimit)
                    {
                        await Task.Delay(ExceptionSleepTime).ConfigureAwait(false);
                        exceptionCounter = 0;
                    }
                    else
                    {
                        exceptionCounter++;
                    }
                }
            }
        }

        private IMessageHandler SelectHandlerFor(string action)
        {
            // The first match wins, so list order settles actions that several handlers accept.
            return messageHandlers.FirstOrDefault(handler => handler.CanHandle(action));
        }

        /// <summary>
        /// Exceptions thrown by client subscribers are logged and swallowed, so they cannot stop
        /// the receive loop.
        /// </summary>
        internal void LetClientHandleServiceBusException(Exception exception, string context)
        {
            try
            {
                logger.Debug("Letting the client handle a Service Bus exception");
                logger.Error(exception, context);
                this.ServiceBusExceptionOccurred(exception);
            }
            catch(Exception e)
            {
                logger.Error(e, "Exception was not properly handled by the client - an exception was thrown.");
            }
        }

        private void LogRegisteredHandlers()
        {
            var registeredHandlersNamesString = string.Join(", ", messageHandlers);
            logger.Debug($"Starting with the following handlers: {registeredHandlersNamesString}");
        }

        private static string GetFormattedCorrelationId(Message message)
        {
            // A null or blank correlation value produces the "<UNDEFINED>" prefix.
            return CorrelationIdFormatter.Format(message.Properties.GetValueOrDefault(MessageProperties.CorrelationId));
        }
    }
}
