/*
 * Maps a failed response to an exception only when both the Conflict status and the duplicates
 * body type hold. It collects the duplicate person ids from the body and formats them into the
 * message, and it passes the body and the full response along on the exception.
 */
using System.Collections.Generic;
using System.Linq;
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.Enhancements;
using Microsoft.Rest;

namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    /// <summary>
    /// Turns a Conflict response whose body holds the duplicates into
    /// TormetroDuplicatedEntityFoundException; any other response passes through.
    /// </summary>
    internal class DuplicatedEntityFoundHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            // The as-cast yields null for any other body type, which makes the condition below
            // false and lets Handle return normally.
            var getDuplicatesResponse = operationResponse.Body as GetDuplicatesResponseType;

            if (operationResponse.Response.StatusCode == System.Net.HttpStatusCode.Conflict &&
                getDuplicatesResponse != null)
            {
                // A null or empty Duplicates list becomes an empty id list, so in this branch the
                // formatter always gets a sequence.
                var idsOfDuplicatedPersons = getDuplicatesResponse.Duplicates != null && getDuplicatesResponse.Duplicates.Any()
                    ? getDuplicatesResponse.Duplicates.Select(x => x.PersonTormetroId)
                    : new List<string>();
                throw new TormetroDuplicatedEntityFoundException(
                    message: DuplicateExceptionMessageFormatter.Generate(idsOfDuplicatedPersons),
                    getDuplicatesResponseType: getDuplicatesResponse,
                    httpOperationResponse: operationResponse);
            }
        }
    }
}
