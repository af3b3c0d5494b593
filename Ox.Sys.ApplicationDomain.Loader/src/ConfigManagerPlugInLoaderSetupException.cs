/*
 * Exception derived straight from OxTechnicalException rather than from
 * ConfigManagerPluginLoaderException, so a catch on that class does not catch this one, while a
 * catch on OxTechnicalException does.
 */
using Ox.Sys.ApplicationDomain.Loader;
using Ox.Sys.ModelException;
using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public  class ConfigManagerPlugInLoaderSetupException : OxTechnicalException
  {
    public ConfigManagerPlugInLoaderSetupException() : base() { }
    public ConfigManagerPlugInLoaderSetupException(String message) : base(message) { }
    public ConfigManagerPlugInLoaderSetupException(String message, Exception inner) : base(message, inner) { }
    protected ConfigManagerPlugInLoaderSetupException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
