/*
 * Represents a versioned component built from a metadata provider and its settings. The
 * constructor creates the global and database-init callbacks from the types named in the settings,
 * and DataComponentVers supplies a DataVersion2 record when none exists yet. Execute locks the
 * component for the length of one run, passes a fresh context to every registered controller in
 * list order, then releases the lock. RestoreDataBase copies a backup file into place before
 * running the same path with the restore context.
 */
using System;
using System.Security.Permissions;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Data.VerX
{
  [Serializable]
  internal sealed class _OxComponentVerX : AbstractComponentVerX
  {
    #region fields

    private IOxSettingVersXControler setting;
    private ITCLockInstance lockInstance;
    private ITCList<IOxVerXControler> controlers;
    private IOxDbVersXCallBack globalCallBack;
    private IOxDbVersXCallBack initDataBaseCallBack;
    private IDataVersX2 dataComponentVers;

    #endregion

    #region Dispose
    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    protected override void DoExpliciteDispose(ref ICustomAttributeProvider id)
    {
      try
      {
        // Frees the settings, lock, callbacks and version record; finally makes sure the base
        // dispose still runs if one of them throws.
        ClassUtils.FreeAndNull(ref setting);
        ClassUtils.FreeAndNull(ref lockInstance);
        ClassUtils.FreeAndNull(ref globalCallBack);
        ClassUtils.FreeAndNull(ref initDataBaseCallBack);
        ClassUtils.FreeAndNull(ref dataComponentVers);
      }
      finally
      {
        base.DoExpliciteDispose(ref id);
      }
    }
    #endregion

    #region Construct

    public _OxComponentVerX(ICustomAttributeProvider provider, IOxSettingVersXControler setting)
      : base(provider)
    {
      // The base constructor has already received provider before these checks run, and settings
      // is checked first, so when both are null the error names setting.
      if(setting == null)
      {
        throw new OxArgumentNullException("setting");
      }
      if (provider == null)
      {
        throw new OxArgumentNullException("provider");
      }
      this.setting = setting;
      lockInstance = new ITCLockInstance(this);
      controlers = new ITCList<IOxVerXControler>();
      // Both callbacks are created once here and kept until dispose.
      initDataBaseCallBack = (IOxDbVersXCallBack)ClassUtils.NewInstance(setting.InitDataBaseCallBack, true);
      globalCallBack = (IOxDbVersXCallBack)ClassUtils.NewInstance(setting.GlobalCallBack, true);
    }

    #endregion

    public override IOxDbVersXCallBack GlobalCallBack
    {
      get { return globalCallBack; }
    }

    public override IOxSettingVersXControler Setting
    {
      get { return setting; }
    }

    /// <summary>
    /// The component's version record, created on first use.
    /// </summary>
    public override IDataVersX2 DataComponentVers
    {
      get
      {
        if (dataComponentVers == null)
        {
          dataComponentVers = new DataVersion2(this);
        }
        return dataComponentVers;
      }
    }

    public override IOxVerXControler[] Updates
    {
      get { return controlers.ToArray(); }
    }

    /// <summary>
    /// Copies the backup over the database file, then runs the restore path.
    /// </summary>
    public override IResult RestoreDataBase(string fileName)
    {
      // A null or empty name throws before the database file is touched.
      if (STRUtils.IsNullOrEmpty(fileName))
      {
        throw new OxArgumentNullException("fileName");
      }
      DirUtils.CopyFile(fileName, DataHelper.GetDataBasePathFile(), true);
      return Execute(OxDbVerXContext.RestoreDB);
    }

    [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
    public override IResult Execute(OxDbVerXContext context)
    {
      OxContextVersX cont = null;
      try
      {
        cont = new OxContextVersX();
        // The lock is held, with the new context as its target, for the whole controller loop.
        lockInstance.Lock(this, cont);
        foreach (IOxVerXControler controler in controlers)
        {
          // A controller that returns an error result does not stop the loop; only an exception
          // ends it early.
          controler.Execute(cont);
        }
      }
      finally
      {
        // Releases the lock in finally only when the context was created, so an exception from the
        // constructor skips this call.
        if (cont != null)
        {
          lockInstance.UnLock(this, cont);
        }
      }
      return null;
    }

    public sealed override IOxDbVersXCallBack InitDataBaseCallBack
    {
      get { return initDataBaseCallBack; }
    }
  }
}
