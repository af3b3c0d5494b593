/*
 * Derives from ArgumentException, so standard argument handlers also catch it; every constructor
 * forwards unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
    [Serializable]
    public class ITCArgumentException : ArgumentException
    {

        public ITCArgumentException()
            : base()
        {
        }

        public ITCArgumentException(string message)
            : base(message)
        {
        }

        public ITCArgumentException(string message, System.Exception inner)
            : base(message, inner)
        {
        }

        protected ITCArgumentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }


       /// <summary>
       /// paramName fills ParamName; the comparer base uses the message-only constructor, which
       /// leaves ParamName null.
       /// </summary>
       public ITCArgumentException(string message, string paramName)
			: base(message, paramName)
		{
		}
		

       public ITCArgumentException(string message, string paramName, Exception innerException)
			: base(message, paramName, innerException)
		{
		}
		

    }
}
