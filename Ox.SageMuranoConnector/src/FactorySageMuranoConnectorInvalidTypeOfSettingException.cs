/*
 * Specialises SageMuranoException without adding state or behaviour: each of its four constructors
 * passes its arguments to the matching base constructor. A handler for SageMuranoException or
 * OxTechnicalException therefore also catches it, and the protected constructor rebuilds it from
 * serialized data.
 */
using System;
using System.Runtime.Serialization;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.SageMuranoConnector.Data;

namespace Ox.SageMuranoConnector
{
    [Serializable]
   
    public class FactorySageMuranoConnectorInvalidTypeOfSettingException : SageMuranoException
    {
      

        public FactorySageMuranoConnectorInvalidTypeOfSettingException()   : base()
        {
            

        }

        public FactorySageMuranoConnectorInvalidTypeOfSettingException(string message)   : base(message)
        {
     

        }

        public FactorySageMuranoConnectorInvalidTypeOfSettingException(string message,Exception inner) :base( message,inner)
        {

        }


        protected FactorySageMuranoConnectorInvalidTypeOfSettingException(SerializationInfo info, StreamingContext context): base(info,context)
        { 


        }

    }
}
