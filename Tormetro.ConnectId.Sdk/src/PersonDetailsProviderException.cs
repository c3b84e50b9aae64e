/*
 * Exception for person-details failures that can carry an organisation id and a duplicate person
 * record, both folded into the message.
 */
using System;

namespace Tormetro.ConnectId.Sdk
{
    public class PersonDetailsProviderException : Exception
    {
        public string OrganisationId { get; private set; }

        public Core.Api.Models.PersonDuplicateType PersonDuplicate { get; private set; }

        public PersonDetailsProviderException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Appends both values to the message: for example, message "Exists." with id "42" becomes
        /// "Exists. Organization='42', Duplicate=" followed by the duplicate's text. The other
        /// constructors leave both properties null.
        /// </summary>
        public PersonDetailsProviderException(string message, string organizationId, Core.Api.Models.PersonDuplicateType duplicate, Exception innerException = null)
            : base(FormatMessage(message, organizationId, duplicate), innerException)
        {
            OrganisationId = organizationId;
            PersonDuplicate = duplicate;
        }

        public PersonDetailsProviderException(string message) : base(message)
        {
        }

        private static string FormatMessage(string message, string organizationId, Core.Api.Models.PersonDuplicateType duplicate)
        {
            return $"{message} Organization='{organizationId}', Duplicate={duplicate}";

        }
        /// <summary>
        /// Exception.ToString also includes Message, so the message text appears twice in the
        /// result.
        /// </summary>
        public override string ToString()
        {
            return $"{Message}, organisationId: {OrganisationId}, duplicate: {PersonDuplicate}." + base.ToString();
        }
    }
}
