/*
 * Exception derived directly from OxTechnicalException, so it sits outside both the assembly
 * provider family and the ConfigManagerPluginLoaderException family and only a broader catch
 * handles it.
 */
using Ox.Sys.ApplicationDomain.Loader;
using Ox.Sys.ModelException;
using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public class PlugInLoaderConfigManagerException : OxTechnicalException
  {
    public PlugInLoaderConfigManagerException() : base() { }
    public PlugInLoaderConfigManagerException(String message) : base(message) { }
    public PlugInLoaderConfigManagerException(String message, Exception inner) : base(message, inner) { }
    protected PlugInLoaderConfigManagerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
