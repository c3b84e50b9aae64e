/*
 * Checks with xUnit theories that the organisation validator accepts or refuses a country code and
 * a compliance manager's email, and that enum matching uses a member's own name. Each case starts
 * from one valid organisation and changes a single property, so any refusal comes from that
 * property.
 */
using Tormetro.ConnectId.Sdk.Core.Api.Models;
using Tormetro.ConnectId.Sdk.Core.ApiModelValidation;
using Tormetro.ConnectId.Sdk.Core.Exceptions;
using Tormetro.ConnectId.Sdk.Core.XmlParser.DataStandard;
using Tormetro.ConnectId.Sdk.Core.XsdValidation;
using Xunit;

namespace IdSdk.Tests
{
    /// <summary>
    /// The organisation validator, with country and language codes read from the shipped schema.
    /// </summary>
    public class ValidatorTests
    {
        /// <summary>
        /// Built once for the class from the schemas directory and shared by every case, so the
        /// country codes the validator accepts come from the schema files and not from the tests.
        /// </summary>
        private static readonly XsdSchemaValuesResolver SchemaValues =
            new XsdSchemaValuesResolver(new XsdSchemasDirectoryResolver().GetDirectory());

        /// <summary>
        /// "ch" is refused while "CH" passes, so the test expects the code check to be
        /// case-sensitive. A null refusedProperty marks the case that must pass.
        /// </summary>
        [Theory]
        [InlineData("CH", null)]
        [InlineData("QQ", "LocalCountry")]
        [InlineData("ch", "LocalCountry")]
        public void Organisation_country_must_be_a_schema_country_code(string country, string refusedProperty)
        {
            var organisation = NewOrganisation();
            organisation.LocalCountry = country;

            var exception = Record.Exception(() => OrganisationLocalTypeValidator.Validate(organisation, SchemaValues));

            if (refusedProperty == null)
            {
                Assert.Null(exception);
            }
            else
            {
                // A refusal must be a ValidationException whose message names the property, so a
                // refusal for any other reason fails the case.
                Assert.Contains(refusedProperty, Assert.IsType<ValidationException>(exception).Message);
            }
        }

        [Theory]
        [InlineData("office@club.example", true)]
        [InlineData("\"club office\"@club.example", true)]
        [InlineData("office.club.example", false)]
        public void Compliance_manager_email_must_be_an_address(string email, bool accepted)
        {
            var organisation = NewOrganisation();
            // Only the email varies and the name stays the same, so the name cannot cause a
            // refusal.
            organisation.ComplianceAndPaymentManager = new ComplianceAndPaymentManagerType { Name = "Eva Lind", Email = email };

            var exception = Record.Exception(() => OrganisationLocalTypeValidator.Validate(organisation, SchemaValues));

            // Only pass or fail is checked here, not the message. The quoted local part must pass
            // and the text without an @ must fail.
            Assert.Equal(accepted, exception == null);
        }

        [Theory]
        [InlineData("Category1", true)]
        [InlineData(null, false)]
        public void Enum_member_without_an_xml_name_is_matched_on_its_own_name(string value, bool accepted)
        {
            // The value is passed as a delegate, and null must be refused rather than treated as a
            // match.
            var exception = Record.Exception(() => ApiModelValidator.MatchesEnumValue<ClubTrainingCategory>(() => value, true));

            Assert.Equal(accepted, exception == null);
        }

        /// <summary>
        /// Every field holds a value the validator accepts, as the passing "CH" case shows, so each
        /// test can break exactly one of them.
        /// </summary>
        private static OrganisationLocalType NewOrganisation()
        {
            return new OrganisationLocalType(
                status: "active",
                internationalName: "FC Example",
                localName: "FC Beispiel",
                localLanguage: "ger",
                localCountry: "CH",
                organisationNature: "Club",
                officialAddress: new AddressType { Country = "CH", Town = "Zurich", Address = "Seestrasse 1" },
                clubTrainingCategory: "Category2",
                webAddress: "https://club.example",
                localOrganisationName: new[] { new LocalNameType("FC Exemple", "fre") },
                supportedDiscipline: new[] { new SupportedDisciplineType("Futsal", "female") });
        }
    }
}
