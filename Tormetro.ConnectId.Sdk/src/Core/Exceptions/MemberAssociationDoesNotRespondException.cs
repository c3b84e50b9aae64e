/*
 * Exception for a member association that gave no answer within a timeout. The organisation ID and
 * the timeout go into the message and can be read back through getter methods.
 */
namespace Tormetro.ConnectId.Sdk.Core.Exceptions
{
    using System;

    public class MemberAssociationDoesNotRespondException : TormetroConnectIdException
    {
        private readonly string organisationId;

        private readonly TimeSpan timeout;

        /// <summary>
        /// TimeSpan prints in its default form, so a 30-second timeout appears as `00:00:30`.
        /// </summary>
        public MemberAssociationDoesNotRespondException(string organisationId, TimeSpan timeout) : base($"Member Association with TORMETRO ID `{organisationId}` didn't respond within `{timeout}`.")
        {
            this.organisationId = organisationId;
            this.timeout = timeout;
        }

        public string GetOrganisationId()
        {
            return this.organisationId;
        }

        public TimeSpan GetTimeout()
        {
            return this.timeout;
        }
    }
}
