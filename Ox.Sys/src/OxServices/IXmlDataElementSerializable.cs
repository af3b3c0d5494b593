/*
 * Reads an object value from an XmlReader and writes one to an XmlWriter.
 */
using System;
using System.Xml;

namespace Ox.Sys.OxServices
{
    public interface IXmlDataElementSerializable
    {
        Object ReadValueXml(System.Xml.XmlReader reader);

        void WriteValueXml(System.Xml.XmlWriter writer, Object value);
    }

}
