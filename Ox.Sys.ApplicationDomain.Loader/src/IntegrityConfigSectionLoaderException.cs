/*
 * Exception placed under ConfigManagerPluginLoaderException, and so under OxTechnicalException,
 * letting handlers of either base catch it along with its sibling
 * UnloadTYpeOfConfManagerException.
 */
using Ox.Sys.ApplicationDomain.Loader;
using Ox.Sys.ModelException;
using System;


namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public class IntegrityConfigSectionLoaderException : ConfigManagerPluginLoaderException
  {
    public IntegrityConfigSectionLoaderException() : base() { }
    public IntegrityConfigSectionLoaderException(String message) : base(message) { }
    public IntegrityConfigSectionLoaderException(String message, Exception inner) : base(message, inner) { }
    protected IntegrityConfigSectionLoaderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
