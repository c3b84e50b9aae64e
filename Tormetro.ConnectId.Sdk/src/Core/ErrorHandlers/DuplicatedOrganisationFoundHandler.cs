/*
 * On a 409 whose body is a GetOrganisationDuplicatesResponseType, throws
 * TormetroDuplicatedOrganisationFoundException with a message built from the duplicate
 * organisations' IDs. Any other status or body returns without throwing.
 */
namespace Tormetro.ConnectId.Sdk.Core.ErrorHandlers
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;

	using Api.Models;
    using Enhancements;
    using Microsoft.Rest;

	internal class DuplicatedOrganisationFoundHandler : IErrorResponseHandler
	{
		public void Handle(IHttpOperationResponse<object> operationResponse)
		{
			var body = operationResponse.Body as GetOrganisationDuplicatesResponseType;
			if (operationResponse.Response.StatusCode == HttpStatusCode.Conflict && body != null)
		    {
		        // Null or empty Duplicates give an empty list, leaving only the bare 409 sentence
		        // in the message.
		        IEnumerable<string> duplicatesIds = body.Duplicates != null && body.Duplicates.Any()
		            ? body.Duplicates.Select(x => x.OrganisationTORMETROId)
		            : new List<string>();

                throw new TormetroDuplicatedOrganisationFoundException(
		            DuplicateExceptionMessageFormatter.Generate(duplicatesIds), body, operationResponse);
			}
		}
	}
}
