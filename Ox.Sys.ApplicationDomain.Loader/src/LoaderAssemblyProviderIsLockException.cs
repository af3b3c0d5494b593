using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  /// <summary>
  /// Raised on any explicit dispose of a loading strategy, so the provider cannot be released while
  /// the domain uses it.
  /// </summary>
  [Serializable]
  public class LoaderAssemblyProviderIsLockException : LoadAssemblyProviderException
  {
    public LoaderAssemblyProviderIsLockException() : base() { }
    public LoaderAssemblyProviderIsLockException(String message) : base(message) { }
    public LoaderAssemblyProviderIsLockException(String message, Exception inner) : base(message, inner) { }
    protected LoaderAssemblyProviderIsLockException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
