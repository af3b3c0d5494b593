/*
 * Exception placed under ConfigManagerPluginLoaderException, so a handler for that base, or for
 * OxTechnicalException above it, also catches it.
 */
using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public class UnloadTYpeOfConfManagerException : ConfigManagerPluginLoaderException
  {
    public UnloadTYpeOfConfManagerException() : base() { }
    public UnloadTYpeOfConfManagerException(String message) : base(message) { }
    public UnloadTYpeOfConfManagerException(String message, Exception inner) : base(message, inner) { }
    protected UnloadTYpeOfConfManagerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
