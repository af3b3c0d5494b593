/*
 * Base of the assembly provider exceptions; NewError builds it, or a subclass, by reflection from
 * a message and inner exception, so any subclass used as the Error type needs a public (String,
 * Exception) constructor.
 */
using System;
using Ox.Sys.ModelException;

namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public class LoadAssemblyProviderException : OxTechnicalException
  {
    public LoadAssemblyProviderException() : base() { }
    public LoadAssemblyProviderException(String message) : base(message) { }
    public LoadAssemblyProviderException(String message, Exception inner) : base(message, inner) { }
    protected LoadAssemblyProviderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
