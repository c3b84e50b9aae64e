namespace Tormetro.ConnectId.Sdk.Core.ApiModelValidation
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Reads the allowed values of an enum type from the schema files, so codes such as countries
    /// and languages are checked against the schema rather than the compiled enum.
    /// </summary>
    internal class XsdSchemaValuesResolver
    {
        private static readonly XNamespace XmlSchemaNamespace = "http://www.w3.org/2001/XMLSchema";

        private readonly DirectoryInfo xsdDirectory;
        private readonly ConcurrentDictionary<Type, IReadOnlyCollection<string>> valuesByType = new ConcurrentDictionary<Type, IReadOnlyCollection<string>>();

        public XsdSchemaValuesResolver(DirectoryInfo xsdDirectory)
        {
            this.xsdDirectory = xsdDirectory ?? throw new ArgumentNullException(nameof(xsdDirectory));
        }

        /// <summary>
        /// The values of the xs:enumeration facets of the simple type the enum maps to: the
        /// XmlType name when one is given, otherwise the enum's own name. Read once per type.
        /// </summary>
        public IReadOnlyCollection<string> GetValues<T>() where T : struct, IConvertible
        {
            return valuesByType.GetOrAdd(typeof(T), ReadValues);
        }

        private IReadOnlyCollection<string> ReadValues(Type enumType)
        {
            var typeName = enumType.GetCustomAttribute<XmlTypeAttribute>()?.TypeName;
            if (string.IsNullOrEmpty(typeName))
            {
                typeName = enumType.Name;
            }

            return xsdDirectory.GetFiles("*.xsd")
                .Select(file => XDocument.Load(file.FullName))
                .SelectMany(schema => schema.Descendants(XmlSchemaNamespace + "simpleType"))
                .Where(simpleType => (string)simpleType.Attribute("name") == typeName)
                .SelectMany(simpleType => simpleType.Descendants(XmlSchemaNamespace + "enumeration"))
                .Select(enumeration => (string)enumeration.Attribute("value"))
                .ToList();
        }
    }
}
