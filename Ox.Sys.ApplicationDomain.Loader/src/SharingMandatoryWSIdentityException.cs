/*
 * Error thrown by the OxPlugInLoader constructor when the plug-in makes a shared web service
 * identity mandatory but the setup does not share it.
 */
using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public class SharingMandatoryWSIdentityException : Sys.OxComponentModel.PlugInLoaderException
  {
    public SharingMandatoryWSIdentityException() : base() { }
    public SharingMandatoryWSIdentityException(String message) : base(message) { }
    public SharingMandatoryWSIdentityException(String message, Exception inner) : base(message, inner) { }
    protected SharingMandatoryWSIdentityException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
