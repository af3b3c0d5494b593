/*
 * One XML-serialized text entry: Index as an attribute, Value as element text.
 */
using System;
using System.Xml.Serialization;

namespace Valnetia.Framework.Command.Lang
{
    public class Label
    {
        [XmlAttribute]
        public int Index { get; set; }
        [XmlText]
        public string Value { get; set; }
    }
}
