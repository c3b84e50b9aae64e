/*
 * Turns a start-then-poll service operation into one awaited call. Call runs the begin delegate
 * once and reads an operation id from its Accepted response. It then repeatedly waits for the time
 * the IWaitTimeStrategy gives and polls with that id. A poll answered with 202 Accepted means the
 * work is still running; any other status ends the loop and is returned as is, error statuses
 * included. If the timeout passes first, an error is logged and a TimeoutException is thrown.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading.Tasks;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectServiceBus.Sdk.Logging;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core.IdDirectory
{
    public class AsyncApiCaller
    {
        private readonly TimeSpan timeout;
        private readonly ILogger logger;
        private readonly IWaitTimeStrategy waitTimeStrategy;

        public AsyncApiCaller(TimeSpan timeout, ILogger logger, IWaitTimeStrategy waitTimeStrategy)
        {
            this.timeout = timeout;
            this.logger = logger;
            this.waitTimeStrategy = waitTimeStrategy;
        }

        /// <summary>
        /// Handles service's async operation called `beginOperation` by polling using `getOperationResult`.
        /// </summary>
        /// <param name="beginOperation">Used to initiate the operation. Expected to return OperationAcceptedResponseType</param>
        /// <param name="getOperationResult">Used to poll the result of the async operation.</param>
        public virtual async Task<HttpOperationResponse<object>> Call(
            Func<Task<HttpOperationResponse<object>>> beginOperation,
            Func<string, Task<HttpOperationResponse<object>>> getOperationResult
        )
        {
            var response = await beginOperation().ConfigureAwait(false);
            var operationAccepted = HttpOperationResponseExtensions.ExtractResult<OperationAcceptedResponseType>(response, HttpStatusCode.Accepted);

            string operationId = operationAccepted.OperationId;
            logger.Debug("Operation started with id = " + operationId);

            // Polls are counted from 1 so the strategy can give the first wait its own length;
            // with NaiveWaitTimeStrategy that is 500 ms, then 100 ms for each later wait.
            int retryNumber = 1;
            
            var stopwatch = new Stopwatch();
            // The clock starts only after the begin call returns, so the timeout limits the
            // polling phase alone.
            stopwatch.Start();
            
            // The limit is checked only before each wait, so the last round can run past the
            // timeout by one delay plus one poll. A zero or negative timeout throws without
            // polling at all.
            while (stopwatch.Elapsed < timeout)
            {
                await Task.Delay(waitTimeStrategy.Next(retryNumber)).ConfigureAwait(false);

                var result = await getOperationResult(operationId).ConfigureAwait(false);
                logger.Debug("Received response from the service for operation id = " + operationId, result);

                if (result.Response.StatusCode == HttpStatusCode.Accepted)
                {
                    ++retryNumber;
                }
                else
                {
                    stopwatch.Stop();
                    // Only a finished operation reports its total polling time; the timeout path
                    // gives the strategy no feedback.
                    waitTimeStrategy.Feedback(stopwatch.Elapsed);
                    return result;
                }
            }

            var message = $"Unable to receive operation status. Operation id = {operationId}, timeout (sec.) = {timeout.TotalSeconds}.";
            logger.Error(message);

            throw new TimeoutException(message);
        }
    }
}
