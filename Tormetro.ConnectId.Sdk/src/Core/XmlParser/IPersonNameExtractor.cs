/*
 * Two extraction contracts over a person element: one yields a single name or null, the other a
 * sequence of names.
 */
using System.Collections.Generic;
using System.Xml;
using Tormetro.ConnectId.Sdk.Core.XmlParser.Models;

namespace Tormetro.ConnectId.Sdk.Core.XmlParser
{
    public interface IPersonNameExtractor
    {
        PersonName Extract(XmlNode personLocalNode);
    }

    public interface IPersonNamesExtractor
    {
        IEnumerable<PersonName> Extract(XmlNode personLocalNode);
    }
}
