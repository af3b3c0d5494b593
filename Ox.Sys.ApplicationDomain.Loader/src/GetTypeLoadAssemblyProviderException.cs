/*
 * Error type that LoadingFullIsolationAssembly.GetType passes to CheckAssemblyName, which builds
 * it by reflection through the (message, inner) constructor when an assembly-qualified type name
 * fails the path check.
 */
using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public class GetTypeLoadAssemblyProviderException : LoadAssemblyProviderException
  {
    public GetTypeLoadAssemblyProviderException() : base() { }
    public GetTypeLoadAssemblyProviderException(String message) : base(message) { }
    public GetTypeLoadAssemblyProviderException(String message, Exception inner) : base(message, inner) { }
    protected GetTypeLoadAssemblyProviderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
