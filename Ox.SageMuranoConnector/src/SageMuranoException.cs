/*
 * Connector-level exception derived from OxTechnicalException. It adds no state, and each of its
 * four constructors forwards to the matching base constructor; the protected one rebuilds an
 * instance from serialized data.
 */
using System;
using System.Runtime.Serialization;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.SageMuranoConnector.Data;
using Ox.SageMuranoConnector.Properties;

namespace Ox.SageMuranoConnector
{
    [Serializable]
   
    public class SageMuranoException : OxTechnicalException
    {
      

        public SageMuranoException()   : base()
        {
            

        }

        public SageMuranoException(string message)   : base(message)
        {
     

        }

        public SageMuranoException(string message,Exception inner) :base( message,inner)
        {

        }


        protected SageMuranoException(SerializationInfo info, StreamingContext context): base(info,context)
        { 


        }

    }
}
