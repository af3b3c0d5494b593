/*
 * Base for member wrappers that build an ITCInstanceInfo from the given MemberInfo, expose it
 * through Informations, and dispose it when the wrapper is explicitly disposed.
 */
using System;
using System.Reflection;

namespace IxdeNia.Sys.ITCReflection
{
  [Serializable]
  public abstract class ITCAbstractMemberInfo: ITCObject, IITCMemberInfo
  {
    private ITCInstanceInfo info;

    protected override void ExpliciteDispose()
    {
      // The finally block makes the base dispose run even if disposing the inner info throws.
      try
      {
        info.Dispose();
        info = null;
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }

    protected ITCAbstractMemberInfo(MemberInfo _AboutType)
    {
      this.info = new ITCInstanceInfo(_AboutType);
    }

    public IITCInstanceInfo Informations
    {
      get { 
        return this.info; 
      }
    }
  } // ITCAbstractMemberInfo
} // namespace IxdeNia.Sys.ITCReflection
