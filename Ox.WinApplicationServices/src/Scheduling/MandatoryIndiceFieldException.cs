/*
 * A serializable OxTechnicalException subtype with the usual four constructors, each passing its
 * arguments straight to the base class, including the protected one used for deserialization.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.WinApplicationServices.Scheduling
{
    [Serializable()]
    public class MandatoryIndiceFieldException : OxTechnicalException
    {
        public MandatoryIndiceFieldException() :base() { }
        public MandatoryIndiceFieldException(string message) :base(message) { }

        public MandatoryIndiceFieldException(string message, Exception inner) :base(message , inner) { }

        protected MandatoryIndiceFieldException(SerializationInfo info, StreamingContext context) :base(info, context) { }
    }
}
