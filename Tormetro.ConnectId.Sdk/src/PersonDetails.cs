/*
 * Value object for a person-details message holding the source organisation, the XML payload and
 * the correlation ID, compared field by field.
 */
namespace Tormetro.ConnectId.Sdk
{
    public class PersonDetails
    {
        public string SourceOrganisationId { get; set; }
        public string XmlData { get; set; }
        public string CorrelationId { get; set; }

        public override bool Equals(object obj)
        {
            var model = obj as PersonDetails;
            if (model == null)
            {
                return false;
            }

            // string.Equals is ordinal and treats two nulls as equal, so objects are equal only
            // when all three fields match exactly.
            return string.Equals(SourceOrganisationId, model.SourceOrganisationId) &&
                   string.Equals(XmlData, model.XmlData) &&
                   string.Equals(CorrelationId, model.CorrelationId);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the three hashes by multiplying by 397 and XORing, with null counting
                // as 0. The unchecked block makes overflow wrap instead of throwing. The same
                // fields feed both Equals and this method, so equal objects get equal hashes.
                return (((SourceOrganisationId?.GetHashCode() ?? 0) * 397) ^
                        (XmlData?.GetHashCode() ?? 0)) *
                       397 ^ (CorrelationId?.GetHashCode() ?? 0);
            }
        }

        public override string ToString()
        {
            return $"SourceOrganisationId: {SourceOrganisationId}, XmlData: {XmlData}, CorrelationId: {CorrelationId}";
        }
    }
}
