/*
 * Guid-identified info for a method or constructor. The Guid is read from the MethodBase through
 * the base class, and instances always report that they are not persistent.
 */
using System.Reflection;

namespace IxdeNia.Sys.ITCReflection
{
  public class ITCGuidMethodBase<IT>: ITCAbstractGuidInstanceInfo<IT> where IT: IITCGuidInstanceInfo<IT>
  {

    public ITCGuidMethodBase(MethodBase _AboutMethod)
      : base(_AboutMethod)
    {
    }

    public override bool IsPersistant
    {
      get { return false; }
    }
  } // ITCGuidMethodBase<IT>
} // namespace IxdeNia.Sys.ITCReflection
