/*
 * Exception raised when a unique instance info cannot be built, for example when its member yields
 * no Guid. Its constructors forward to ITCException, including the serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCReflection
{
  [Serializable]
  public class ITCUnicInstanceInfoException: ITCException
  {
    public ITCUnicInstanceInfoException()
    {
    }

    public ITCUnicInstanceInfoException(string message)
      : base(message)
    {
    }

    public ITCUnicInstanceInfoException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected ITCUnicInstanceInfoException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  } // ITCUnicInstanceInfoException
} // namespace IxdeNia.Sys.ITCReflection
