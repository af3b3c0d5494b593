/*
 * Wraps a Type both as member info and as an ITCIdGuid built from that same type. Equality, hash
 * code, comparison and Id all delegate to the identifier, while TypeOf and ToString read the
 * wrapped type back.
 */
using System;

namespace IxdeNia.Sys.ITCReflection
{
  [Serializable]
  public sealed class ITCTypeInfo: ITCAbstractMemberInfo, IITCTypeInfo
  {
    private ITCIdGuid<IITCTypeInfo> identif;

    public ITCTypeInfo(Type type)
      : base(type)
    {
      this.identif = new ITCIdGuid<IITCTypeInfo>(type);
    }

    public Type TypeOf
    {
      // The cast holds because the base constructor received this same Type.
      get { return ((Type)this.Informations.AboutMember); }
    }

    public override string ToString()
    {
      return this.Informations.AboutMember.Name;
    }

    public override int GetHashCode()
    {
      return identif.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      return identif.Equals(obj);
    }

    public Guid Id
    {
      get {
        return identif.Id;
      }
    }

    #region IComparable Membres

    public int CompareTo(object obj)
    {
      return identif.CompareTo(obj);
    }

    public int CompareTo(IITCTypeInfo other)
    {
      return identif.CompareTo(other);
    }

    #endregion

    #region IEquatable<IITCTypeInfo> Membres

    public bool Equals(IITCTypeInfo other)
    {
      return identif.Equals(other);
    }

    #endregion

  } // ITCTypeInfo
} // namespace IxdeNia.Sys.ITCReflection
