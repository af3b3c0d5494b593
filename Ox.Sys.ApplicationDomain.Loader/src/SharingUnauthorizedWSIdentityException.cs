/*
 * Error thrown by the OxPlugInLoader constructor when the setup shares the web service identity
 * but the plug-in's information does not allow sharing it.
 */
using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  
    [Serializable]
    public class SharingUnauthorizedWSIdentityException : Sys.OxComponentModel.PlugInLoaderException
    {
      public SharingUnauthorizedWSIdentityException() : base() { }
      public SharingUnauthorizedWSIdentityException(String message) : base(message) { }
      public SharingUnauthorizedWSIdentityException(String message, Exception inner) : base(message, inner) { }
      protected SharingUnauthorizedWSIdentityException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
