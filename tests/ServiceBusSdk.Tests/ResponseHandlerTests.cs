/*
 * Drives ServiceBusResponseHandler.ExtractResult with hand-built HTTP replies, always expecting
 * status OK and a byte-array body. Checks which exception every other reply becomes, with and
 * without extra error handlers. Bad-request and too-many-requests bodies are carried into their
 * exceptions. A reply nothing else matches falls back to TormetroConnectServiceBusException, whose
 * message quotes the raw response text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Rest;
using Tormetro.ConnectServiceBus.Sdk;
using Tormetro.ConnectServiceBus.Sdk.Api.Models;
using Tormetro.ConnectServiceBus.Sdk.ResponseHandlers;
using Xunit;

namespace ServiceBusSdk.Tests
{
    public class ResponseHandlerTests
    {
        /// <summary>
        /// body is the parsed object the handler inspects, and content is the raw response text
        /// used in fallback messages. retryAfter is added without header validation, so any string
        /// can be tried.
        /// </summary>
        private static HttpOperationResponse<object> Reply(HttpStatusCode status, object body, string content = "", string retryAfter = null)
        {
            var response = new HttpResponseMessage(status) { Content = new StringContent(content) };
            if (retryAfter != null)
            {
                response.Headers.TryAddWithoutValidation("retry-after", retryAfter);
            }

            return new HttpOperationResponse<object> { Request = new HttpRequestMessage(), Response = response, Body = body };
        }

        /// <summary>
        /// The expected status is always OK and the result type is always byte[]. Handlers are
        /// extra error handlers tried on top of the built-in ones.
        /// </summary>
        private static Task<byte[]> Extract(HttpOperationResponse<object> reply, params IErrorResponseHandler[] handlers) =>
            new ServiceBusResponseHandler().ExtractResult<byte[]>(HttpStatusCode.OK, reply, handlers);

        [Fact]
        public async Task ExpectedStatusWithBodyOfTheTypeGivesTheBody()
        {
            var body = new byte[] { 1, 2, 3 };

            // The exact same array must come back, so the body is returned as it is.
            Assert.Same(body, await Extract(Reply(HttpStatusCode.OK, body)));
        }

        [Theory]
        [InlineData(HttpStatusCode.Unauthorized, typeof(UnauthorizedException))]
        [InlineData(HttpStatusCode.NotFound, typeof(DataNotFoundException))]
        [InlineData(HttpStatusCode.Conflict, typeof(QueueExistsException))]
        [InlineData(HttpStatusCode.InternalServerError, typeof(TormetroConnectServiceBusException))]
        public async Task StatusCodesBecomeTheHandlersExceptions(HttpStatusCode status, Type expected)
        {
            // ThrowsAnyAsync also accepts subclasses, so the exact type is checked afterwards. 404
            // and 409 rely on the two handlers passed here, while 401 and 500 get no handler of
            // their own.
            var exception = await Assert.ThrowsAnyAsync<TormetroConnectServiceBusException>(() =>
                Extract(Reply(status, "raw"), new DataNotFoundRequestHandler(), new QueueAlreadyExistsResponseHandler()));

            Assert.Equal(expected, exception.GetType());
        }

        [Fact]
        public async Task NotFoundWithTheQueueHandlerIsQueueNotFound()
        {
            // With the queue handler instead, 404 becomes QueueNotFoundException, and a null body
            // is enough.
            await Assert.ThrowsAsync<QueueNotFoundException>(() => Extract(Reply(HttpStatusCode.NotFound, null), new QueueNotFoundResponseHandler()));
        }

        [Fact]
        public async Task BadRequestCarriesTheServiceAccountAndDetails()
        {
            var body = new BadRequestResponseType("Invalid", new List<DetailsItemType> { new DetailsItemType("timeout", "out of range") });

            var exception = await Assert.ThrowsAsync<InvalidClientDataException>(() => Extract(Reply(HttpStatusCode.BadRequest, body)));

            // The message reads the status 400, then the body's "Invalid", then each detail as {
            // name: text }.
            Assert.Equal("The service responded with status code 400. Invalid: { timeout: out of range }", exception.Message);
            Assert.Same(body, exception.BadRequestResponse);
        }

        [Fact]
        public async Task TooManyRequestsCarriesRetryAfterSeconds()
        {
            var reply = Reply((HttpStatusCode)429, new TooManyRequestsResponseType(429, "Slow down"), retryAfter: "7");

            var exception = await Assert.ThrowsAsync<TooManyRequestsException>(() => Extract(reply));

            // A retry-after of "7" is read as seconds, and the message comes from the body rather
            // than from the raw content.
            Assert.Equal(7, exception.RetryAfter);
            Assert.Equal("Slow down", exception.Message);
        }

        [Fact]
        public async Task TooManyRequestsWithADateRetryAfterFallsThroughToTheGenericException()
        {
            var reply = Reply((HttpStatusCode)429, new TooManyRequestsResponseType(429, "Slow down"), "busy", "Wed, 21 Oct 2026 07:28:00 GMT");

            // ThrowsAsync demands this exact type, so an HTTP-date retry-after must not produce
            // TooManyRequestsException. The message uses the status name and the raw content
            // "busy".
            var exception = await Assert.ThrowsAsync<TormetroConnectServiceBusException>(() => Extract(reply));

            Assert.Equal("Server response with status code TooManyRequests: busy", exception.Message);
        }

        [Fact]
        public async Task ExpectedStatusWithABodyOfAnotherTypeIsAnError()
        {
            // The status matches but a string body is not byte[], so this is an error whose
            // message quotes the raw content.
            var exception = await Assert.ThrowsAsync<TormetroConnectServiceBusException>(() => Extract(Reply(HttpStatusCode.OK, "text", "text")));

            Assert.Equal("Server response with status code OK: text", exception.Message);
        }
    }
}
