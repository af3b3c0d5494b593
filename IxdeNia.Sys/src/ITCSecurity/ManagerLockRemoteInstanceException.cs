/*
 * Base exception for the remote-instance lock manager, with DuplicateLockInstanceException as a
 * subtype. Constructors forward to ITCException, including the serialization constructor and one
 * that takes ITCEventErrorsArgs.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCSecurity
{
  [Serializable]
  public class ManagerLockRemoteInstanceException : ITCException
  {
    public ManagerLockRemoteInstanceException()
    {
    }

    public ManagerLockRemoteInstanceException(string message)
      : base(message)
    {
    }

    public ManagerLockRemoteInstanceException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected ManagerLockRemoteInstanceException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public ManagerLockRemoteInstanceException(ITCEventErrorsArgs Err)
      : base(Err)
    {
    }
  } // ManagerLockRemoteInstanceException

  /// <summary>
  /// The lock manager throws this, with the held key as the message, when a key is locked again
  /// before it has been unlocked.
  /// </summary>
  [Serializable]
  public class DuplicateLockInstanceException : ManagerLockRemoteInstanceException
  {
    public DuplicateLockInstanceException()
    {
    }

    public DuplicateLockInstanceException(string message)
      : base(message)
    {
    }

    public DuplicateLockInstanceException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected DuplicateLockInstanceException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  } // DuplicateLockInstanceException
} // namespace IxdeNia.Sys.ITCSecurity
