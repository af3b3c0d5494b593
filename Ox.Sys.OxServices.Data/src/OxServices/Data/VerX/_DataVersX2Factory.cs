/*
 * Default factory that builds a DataVersion2 for the given component and ignores the owner. It
 * reports a single reusable instance, so DataVersX2FactoryAttribute keeps it rather than freeing
 * it after use. It reports itself as not synchronized, while still exposing a private lock object.
 */
using System;

namespace Ox.Sys.OxServices.Data.VerX
{
  [Serializable]
  internal sealed class _DataVersX2Factory : OxObject, IDataVersX2Factory
  {
    #region fields

    private object syncRoot;

    #endregion

    #region construc

    public _DataVersX2Factory()
      : base()
    {
      syncRoot = new object();
    }

    #endregion

    #region IDataVersX2Factory

    public IDataVersX2 NewDataVers(object owner, IComponentVerX component)
    {
      return new DataVersion2(component);
    }

    #endregion

    #region IITCSyncClasse

    public object SyncRoot
    {
      get { return syncRoot; }
    }

    public bool IsSynchronized
    {
      get { return false; }
    }

    #endregion

    #region IITCInstance

    public IxdeNia.Sys.Interfaces.ReferenceInstanceClassType ReferenceType
    {
      get { return IxdeNia.Sys.Interfaces.ReferenceInstanceClassType.SingleInstance; }
    }

    public bool IsReusable
    {
      get { return true; }
    }

    #endregion
  }
}
