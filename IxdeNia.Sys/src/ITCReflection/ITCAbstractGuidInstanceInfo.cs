/*
 * Supplies Guid identifiers to the unique-instance info base. The base constructors call
 * NewITCIdentifInstance, which reads the member's Guid and wraps it in an ITCIdGuid; a member that
 * yields no Guid makes construction fail.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCReflection
{
  [Serializable]
  public abstract class ITCAbstractGuidInstanceInfo<IT>: ITCAbstractUnicInstanceInfo<Guid, IT>, IITCGuidInstanceInfo<IT> where IT: IITCGuidInstanceInfo<IT>
  {
    protected override IITCIdInstance<Guid, IT> NewITCIdentifInstance(MemberInfo member)
    {
      if (((object)member) == null)
      {
        throw new ITCArgNullException("type");
      }

      // Guid.Empty is passed as the fallback and then rejected, so any member that yields no Guid
      // throws ITCUnicInstanceInfoException instead of getting an empty identifier.
      Guid q = member.GetGuid(Guid.Empty);

      if (q == Guid.Empty)
      {
        throw new ITCUnicInstanceInfoException(member.Name + ": Guid not defined!");
      }

      return new ITCIdGuid<IT>(q);
    }

    protected ITCAbstractGuidInstanceInfo(String name, String caption, String description)
      : base(name, caption, description)
    {
    }

    protected ITCAbstractGuidInstanceInfo()
      : base()
    {
    }

    protected ITCAbstractGuidInstanceInfo(MemberInfo _AboutMember)
      : base(_AboutMember)
    {
    }
  } // ITCAbstractGuidInstanceInfo<IT>
} // namespace IxdeNia.Sys.ITCReflection
