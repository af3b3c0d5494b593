/*
 * Carries, as settable properties, what one run hands to each controller: the run kind, the
 * component's version record, the database driver and the component itself.
 */
using System;
using IxdeNia.Sys.ITCData;

namespace Ox.Sys.OxServices.Data.VerX
{
  [Serializable]
  internal sealed class OxContextVersX : OxObject, IOxContextVersX
  {
    #region Construc

    public OxContextVersX()
      : base()
    {
    }

    #endregion

    #region IOxContextVersX

    public OxDbVerXContext ContextExecution
    {
      get;
      set;
    }

    public IDataVersX2 DataVersX
    {
      get;
      set;
    }

    public IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver ManagerDriver
    {
      get;
      set;
    }

    public IComponentVerX Component
    {
      get;
      set;
    }

    #endregion

  }
}
