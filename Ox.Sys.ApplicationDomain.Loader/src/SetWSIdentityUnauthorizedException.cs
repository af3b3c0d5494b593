/*
 * Error thrown by the OxPlugInLoader constructor when the setup asks to set an identity without
 * sharing it and the plug-in's information does not allow setting one.
 */
using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public class SetWSIdentityUnauthorizedException : Sys.OxComponentModel.PlugInLoaderException
  {
    public SetWSIdentityUnauthorizedException() : base() { }
    public SetWSIdentityUnauthorizedException(String message) : base(message) { }
    public SetWSIdentityUnauthorizedException(String message, Exception inner) : base(message, inner) { }
    protected SetWSIdentityUnauthorizedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
