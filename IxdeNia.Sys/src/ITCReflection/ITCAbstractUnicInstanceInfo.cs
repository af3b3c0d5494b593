/*
 * Instance info whose identity is a single IITCIdInstance<T, IT> object, created by the subclass's
 * NewITCIdentifInstance during construction. Equals, GetHashCode and both CompareTo methods
 * delegate to that identifier, so identity follows the identifier rather than the name, caption or
 * description. On explicit dispose the identifier is disposed and cleared before the base dispose
 * runs.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCReflection
{
  [Serializable]
  public abstract class ITCAbstractUnicInstanceInfo<T, IT>: ITCInstanceInfo, IITCUnicInstanceInfo<T, IT> where IT: IITCUnicInstanceInfo<T, IT>
  {
    private IITCIdInstance<T, IT> identif;

    protected abstract IITCIdInstance<T, IT> NewITCIdentifInstance(MemberInfo member);

    public abstract bool IsPersistant
    {
      get;
    }

    protected override void ExpliciteDispose()
    {
      try
      {
        this.identif.Dispose();
        this.identif = null;
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }

    /// <summary>
    /// Reads through identif, which explicit dispose sets to null, so this is only usable before
    /// disposal.
    /// </summary>
    public T Id
    {
      get
      {
        return identif.Id;
      }
    }


    protected ITCAbstractUnicInstanceInfo(String name, String caption, String description)
      : base(name, caption, description)
    {
      // This calls an abstract method from the constructor, so the subclass override runs before
      // the subclass constructor body. The override can rely only on its argument, here the
      // runtime type of the instance.
      this.identif = NewITCIdentifInstance(this.GetType());
    }

    protected ITCAbstractUnicInstanceInfo()
      : base()
    {
      this.identif = NewITCIdentifInstance(this.GetType());
    }

    protected ITCAbstractUnicInstanceInfo(MemberInfo _AboutMember)
      : base(_AboutMember)
    {
      // Here the identifier comes from the described member rather than from this object's own
      // type.
      this.identif = NewITCIdentifInstance(_AboutMember);
    }

    #region IITCEquatable Members

    /// <summary>
    /// Sealed, so subclasses cannot override it, which keeps Equals and GetHashCode both tied to
    /// the identifier.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      return this.identif.Equals(obj);
    }

    public sealed override int GetHashCode()
    {
      return this.identif.GetHashCode();
    }

    #endregion

    #region IEquatable<IT> Members

    public bool Equals(IT other)
    {
      return this.identif.Equals(other);
    }

    #endregion

    #region IComparable<IT> Members

    public int CompareTo(object obj)
    {
      return this.identif.CompareTo(obj);
    }

    public int CompareTo(IT other)
    {
      return this.identif.CompareTo(other);
    }

    #endregion

  } // ITCAbstractUnicInstanceInfo<T, IT>
} // namespace IxdeNia.Sys.ITCReflection
