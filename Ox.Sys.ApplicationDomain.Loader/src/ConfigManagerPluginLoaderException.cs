/*
 * Base exception of a small config manager loader family; IntegrityConfigSectionLoaderException
 * and UnloadTYpeOfConfManagerException derive from it, so one catch on this type handles all
 * three.
 */
using Ox.Sys.ApplicationDomain.Loader;
using Ox.Sys.ModelException;
using System;


namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public class ConfigManagerPluginLoaderException : OxTechnicalException
  {
    public ConfigManagerPluginLoaderException() : base() { }
    public ConfigManagerPluginLoaderException(String message) : base(message) { }
    public ConfigManagerPluginLoaderException(String message, Exception inner) : base(message, inner) { }
    protected ConfigManagerPluginLoaderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
