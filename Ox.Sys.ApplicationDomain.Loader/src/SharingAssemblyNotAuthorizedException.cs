/*
 * Error thrown by LoaderAssemblyProvider when the setup forbids assembly sharing and the plug-in's
 * isolation mode is anything but Full; its message is the application name.
 */
using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
   public class SharingAssemblyNotAuthorizedException : LoadAssemblyProviderException
  {
    public SharingAssemblyNotAuthorizedException() : base() { }
    public SharingAssemblyNotAuthorizedException(String message) : base(message) { }
    public SharingAssemblyNotAuthorizedException(String message, Exception inner) : base(message, inner) { }
    protected SharingAssemblyNotAuthorizedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
