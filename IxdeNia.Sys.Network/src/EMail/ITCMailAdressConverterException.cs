/*
 * Thrown when a string fails RegexUtils.IsValidEMailAddress, by
 * EMailHelper.ArrayStringToMailAdress and by the mailto command's Validate.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Network.EMail
{
    [Serializable]
    public class ITCMailAdressConverterException : ITCEmailException
    {
        public ITCMailAdressConverterException()
        {
        }

        public ITCMailAdressConverterException(string message)
            : base(message)
        {
        }

        public ITCMailAdressConverterException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Serialization constructor, needed so the Serializable type can be rebuilt from stored
        /// data.
        /// </summary>
        protected ITCMailAdressConverterException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
