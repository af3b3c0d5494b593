/*
 * Exception for assembly file lookup errors; LoadingStrategyAssembly.GetAssemblyFile raises it
 * through NewError when duplicate-check mode finds a second existing candidate file for one
 * assembly.
 */
using System;

namespace Ox.Sys.ApplicationDomain.Loader
{
  [Serializable]
  public class AssemblyFileNameException : LoadAssemblyProviderException
  {
    public AssemblyFileNameException() : base() { }
    public AssemblyFileNameException(String message) : base(message) { }
    public AssemblyFileNameException(String message, Exception inner) : base(message, inner) { }
    protected AssemblyFileNameException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
