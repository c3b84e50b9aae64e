/*
 * On a 409 whose body is a GetDuplicatesOfRegisteredPersonResponseType, throws
 * TormetroDuplicateOfRegisteredPersonFoundException with a message listing the duplicates' person
 * IDs. Other statuses or bodies return quietly.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;

    using Api.Models;
    using Microsoft.Rest;

    using static Enhancements.DuplicateExceptionMessageFormatter;

    internal class DuplicateOfRegisteredPersonFoundHandler : IErrorResponseHandler
    {
        public void Handle(IHttpOperationResponse<object> operationResponse)
        {
            if (operationResponse.Response.StatusCode != HttpStatusCode.Conflict)
            {
                return;
            }

            var body = operationResponse.Body as GetDuplicatesOfRegisteredPersonResponseType;
            if (body != null)
            {
                // Null or empty Duplicates become an empty list, so Generate yields only the base
                // 409 sentence. IDs A and B instead add "Potential duplicates were found: A, B."
                IEnumerable<string> duplicatesIds = body.Duplicates != null && body.Duplicates.Any()
                    ? body.Duplicates.Select(x => x.PersonTormetroId)
                    : new List<string>();

                throw new TormetroDuplicateOfRegisteredPersonFoundException(Generate(duplicatesIds), body, operationResponse);
            }
        }
    }
}
