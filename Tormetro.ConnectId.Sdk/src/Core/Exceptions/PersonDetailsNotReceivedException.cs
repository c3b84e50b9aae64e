/*
 * Exception for a member association that returned no details for a person. Both IDs are put into
 * the message and kept in readonly fields that getter methods return.
 */
namespace Tormetro.ConnectId.Sdk.Core.Exceptions
{
    public class PersonDetailsNotReceivedException : TormetroConnectIdException
    {
        public PersonDetailsNotReceivedException(string personTormetroId, string organisationId) : base($"Member Association `{organisationId}` didn't return details for person `{personTormetroId}`.")
        {
            this.personTormetroId = personTormetroId;
            this.organisationId = organisationId;
        }
        
        /// <summary>
        /// Declared after the constructor, but it is set there all the same; field order in the
        /// class has no effect on assignment.
        /// </summary>
        private readonly string personTormetroId;

        private readonly string organisationId;

        public string GetPersonTormetroId()
        {
            return this.personTormetroId;
        }
        public string GetOrganisationId()
        {
            return this.organisationId;
        }
    }
}
