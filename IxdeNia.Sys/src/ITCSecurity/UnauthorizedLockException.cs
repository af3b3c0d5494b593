/*
 * Raised when a lock manager call passes an owner other than the one the manager was built with,
 * compared by reference. Constructors forward to ManagerLockRemoteInstanceException, including one
 * that takes ITCEventErrorsArgs.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCSecurity
{
  [Serializable]
  public class UnauthorizedLockException : ManagerLockRemoteInstanceException
  {
    public UnauthorizedLockException()
    {
    }

    public UnauthorizedLockException(string message)
      : base(message)
    {
    }

    public UnauthorizedLockException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected UnauthorizedLockException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public UnauthorizedLockException(ITCEventErrorsArgs Err)
      : base(Err)
    {
    }
  } // UnauthorizedLockException
} // namespace IxdeNia.Sys.ITCSecurity
