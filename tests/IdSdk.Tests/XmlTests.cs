/*
 * Checks that PersonDataExtractor turns a PersonLocal document into names, person details and four
 * kinds of registration, and that it refuses a missing or unknown value. Also checks that
 * XmlValidatingSerializer round-trips a DomesticTransferDeclaration and refuses schema breaks in
 * both directions. The extracted data also goes through PersonDataValidator, so extraction and
 * validation must agree on how enum values are spelled. A last case gives the schema validator a
 * namespace bound to a prefix.
 */
using System;
using System.Linq;
using Tormetro.ConnectId.Sdk.Core.ApiModelValidation;
using Tormetro.ConnectId.Sdk.Core.XmlParser;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Transfer;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;
using Xunit;

namespace IdSdk.Tests
{
    /// <summary>
    /// PersonLocal extraction and the schema-validating serializer, on documents written here; the
    /// schema is the scenarios.xsd shipped beside the library.
    /// </summary>
    public class XmlTests
    {
        private const string PersonLocalXml =
            "<PersonLocal xmlns=\"http://tormetro.com/fc\" LocalFirstName=\"Anna\" LocalLastName=\"Berg\" LocalBirthName=\"Holm\"" +
            " InternationalFirstName=\"Ana\" InternationalLastName=\"Berg\" Gender=\"female\" DateOfBirth=\"1998-04-21\" PlaceOfBirth=\"Malmo\">" +
            "<LocalPersonName FirstName=\"Anna\" LastName=\"Bergström\" />" +
            "<PlayerRegistration PersonTORMETROId=\"ABC1234\" OrganisationTORMETROId=\"CLB1234\" Status=\"active\" Level=\"pro\" Discipline=\"Football\" RegistrationNature=\"Loan\" />" +
            "<TeamOfficialRegistration PersonTORMETROId=\"ABC1234\" OrganisationTORMETROId=\"CLB1234\" Status=\"inactive\" TeamOfficialRole=\"Coach\" Discipline=\"Futsal\" />" +
            "<MatchOfficialRegistration PersonTORMETROId=\"ABC1234\" OrganisationTORMETROId=\"ASN1234\" Status=\"pending\" MatchOfficialRole=\"Referee\" Discipline=\"BeachSoccer\" />" +
            "<OrganisationOfficialRegistration PersonTORMETROId=\"ABC1234\" OrganisationTORMETROId=\"CLB1234\" Status=\"active\" OrganisationOfficialRole=\"President\" />" +
            "</PersonLocal>";

        [Fact]
        public void Extract_turns_a_person_local_document_into_person_data_the_validators_accept()
        {
            var personData = new PersonDataExtractor().Extract(PersonLocalXml);

            // Names come out in this order: local first and last name, international names, the
            // birth name paired with the local first name, then each LocalPersonName element. Here
            // that gives Anna Berg, Ana Berg, Anna Holm and Anna Bergström.
            Assert.Equal(
                new[] { "Anna Berg", "Ana Berg", "Anna Holm", "Anna Bergström" },
                personData.Names.Select(name => name.FirstName + " " + name.LastName));
            Assert.Equal("female", personData.Person.Gender);
            // The date-only attribute must come back as midnight. DateTime equality compares ticks
            // and ignores Kind, so the Utc here does not take part in the check.
            Assert.Equal(new DateTime(1998, 4, 21, 0, 0, 0, DateTimeKind.Utc), personData.Person.DateOfBirth);
            var player = Assert.Single(personData.Person.PlayerRegistrations);
            // Level "pro" in the document comes out as the enum name "Pro", while Status keeps the
            // document's spelling "active".
            Assert.Equal(("Pro", "Football", "CLB1234", "active", "Loan"),
                (player.Level, player.Discipline, player.OrganisationTORMETROId, player.Status, player.RegistrationNature));
            Assert.Equal("Coach", Assert.Single(personData.Person.TeamOfficialRegistrations).TeamOfficialRole);
            Assert.Equal("Referee", Assert.Single(personData.Person.MatchOfficialRegistrations).MatchOfficialRole);
            Assert.Equal("President", Assert.Single(personData.Person.OrganisationOfficialRegistrations).OrganisationOfficialRole);

            // The registration validators match roles, disciplines and levels on the enum names,
            // and Status and Gender on their XmlEnum values.
            PersonDataValidator.Validate(personData);
        }

        [Theory]
        [InlineData("LocalLastName=\"Berg\"", "", "LocalLastName")]
        [InlineData("Discipline=\"Football\"", "Discipline=\"Handball\"", "Handball")]
        public void Extract_refuses_a_missing_last_name_or_an_unknown_registration_value(string part, string replacement, string named)
        {
            // Replacing the last-name attribute with nothing, or Football with Handball, must
            // throw an XmlException whose message names the missing attribute or the unknown
            // value.
            var exception = Assert.Throws<XmlException>(() => new PersonDataExtractor().Extract(PersonLocalXml.Replace(part, replacement)));

            Assert.Contains(named, exception.Message);
        }

        [Fact]
        public void Serializer_writes_a_domestic_transfer_declaration_and_reads_it_back()
        {
            var serializer = new XmlValidatingSerializer<DomesticTransferDeclaration>();

            // The same instance writes and reads back. Both directions run schema validation, as
            // the refusal test below shows.
            var xml = serializer.Serialize(NewDeclaration("MSG-1"));
            var readBack = serializer.Deserialize(xml);

            Assert.Equal("MSG-1", readBack.MessageId);
            Assert.Equal("ABC1234", readBack.PersonLocal.PersonTORMETROId);
            Assert.Equal(ISO3166CountryCode.SE, readBack.PersonLocal.Nationality);
            Assert.Equal("CLB0001", readBack.EngagingClub.ClubTORMETROId);
            Assert.Equal(new DateTime(2028, 6, 30), readBack.ContractEndDate);
            // Assert.Single also proves that the one AddFixedTransferFee call produced exactly one
            // fee.
            var fee = Assert.Single(readBack.FixedTransferFee).FeeDetails;
            Assert.Equal((250000.50m, ISO4217CurrencyCode.EUR, "CLB0002"), (fee.Amount, fee.Currency, fee.RecipientClub.ClubTORMETROId));
            Assert.Equal(TransferNature.Permanent, readBack.TransferNature);
            // An unset TMS transfer id is left out of the XML, so it reads back as unset.
            Assert.Null(readBack.EngagingTmsTransferId);
            Assert.Null(readBack.ReleasingTmsTransferId);
        }

        [Fact]
        public void Serializer_refuses_declarations_that_break_the_schema()
        {
            var serializer = new XmlValidatingSerializer<DomesticTransferDeclaration>();

            // A null message id is caught while writing, before any XML is returned. ToString is
            // checked rather than Message so that the text of inner exceptions counts too.
            var missingMessageId = Assert.Throws<XmlSerializationException>(() => serializer.Serialize(NewDeclaration(null)));
            Assert.Contains("MessageId", missingMessageId.ToString());

            // Valid XML is written first and then edited as text, so only the reading side's check
            // can catch the unknown country QQ.
            var unknownCountry = serializer.Serialize(NewDeclaration("MSG-2")).Replace("Nationality=\"SE\"", "Nationality=\"QQ\"");
            var refused = Assert.Throws<XmlDeserializationException>(() => serializer.Deserialize(unknownCountry));
            Assert.Contains("QQ", refused.ToString());
        }

        [Fact]
        public void Validator_accepts_a_document_whose_namespace_has_a_prefix()
        {
            // The schema validator is called directly, on a minimal element whose namespace is
            // bound to the fc prefix. Only LocalLastName and PlaceOfBirth are given, so the
            // passing result also shows that these two are enough.
            var result = new XsdSchemaValidator().Validate(
                "<fc:PersonLocal xmlns:fc=\"http://tormetro.com/fc\" LocalLastName=\"Berg\" PlaceOfBirth=\"Malmo\" />");

            // The flattened failure messages serve as the assertion message, so a failing run
            // shows why the schema refused the element.
            Assert.True(result.IsValid, XsdValidationHelper.FlattenErrorMessages(result.ValidationFailures));
        }

        /// <summary>
        /// messageId is the only input, so a test can break it alone. Every other value is one the
        /// schema accepts.
        /// </summary>
        private static DomesticTransferDeclaration NewDeclaration(string messageId)
        {
            var person = new PersonLocal("Berg", Gender.Female, ISO3166CountryCode.SE, new DateTime(1998, 4, 21),
                ISO316613CountryCode.SE, "Malmo", ISO6392LanguageCode.Swe, ISO3166CountryCode.SE, "ABC1234");
            var declaration = new DomesticTransferDeclaration(messageId, person,
                new Club("CLB0001", "ASN0001", "Engaging FC"), new Club("CLB0002", "ASN0001", "Releasing FC"),
                new DateTime(2028, 6, 30), RegistrationLevel.Pro, RegistrationLevel.Pro, TransferNature.Permanent, SellOnFee.No);
            // The fee is added after construction rather than passed to the constructor. The
            // round-trip test expects this single fee back with its amount, currency and
            // recipient.
            declaration.AddFixedTransferFee(new FixedTransferFee(new TransferFeeDetails(250000.50m, ISO4217CurrencyCode.EUR,
                new DateTime(2026, 7, 1), new Club("CLB0002", "ASN0001", "Releasing FC"))));
            return declaration;
        }
    }
}
