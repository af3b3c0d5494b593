/*
 * Raised by the lock manager's unlock path, with the key as the message, when it is asked to
 * release a key it does not hold. Constructors only forward to the base exception.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCSecurity
{
  [Serializable]
  public class NoLockInstanceException : ManagerLockRemoteInstanceException
  {
    public NoLockInstanceException()
    {
    }

    public NoLockInstanceException(string message)
      : base(message)
    {
    }

    public NoLockInstanceException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected NoLockInstanceException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  } // NoLockInstanceException
} // namespace IxdeNia.Sys.ITCSecurity
