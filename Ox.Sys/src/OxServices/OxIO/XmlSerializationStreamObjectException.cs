/*
 * Declares a serializable OxTechnicalException subtype. StreamObject's WriteXml throws it when the
 * instance holds a failed validation result, with that result's error details in the message.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.OxIO
{
    [Serializable]
	public class XmlSerializationStreamObjectException : OxTechnicalException
    {
        public XmlSerializationStreamObjectException() { }
        public XmlSerializationStreamObjectException(string message) : base(message) { }
        public XmlSerializationStreamObjectException(string message, Exception inner) : base(message, inner) { }
        protected XmlSerializationStreamObjectException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }

}
