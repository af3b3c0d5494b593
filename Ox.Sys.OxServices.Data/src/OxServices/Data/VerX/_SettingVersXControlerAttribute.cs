/*
 * Base attribute that holds the settings a versioned component runs with: the map type, which must
 * implement IMiroVanVersX, the version record type, optional callback types, and flags for
 * transactions, rollback behaviour, version writing and database restore. The constructor
 * validates the map type and then applies the defaults. Callback types are checked against the
 * callback contract when they are set, and NewGlobalCallBack turns the stored global type into an
 * instance on demand. Subclasses supply the metadata provider.
 */
using System;
using System.Reflection;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Expression;


namespace Ox.Sys.OxServices.Data.VerX
{
  #region _SettingVersXControlerAttribute

  public abstract class _SettingVersXControlerAttribute : OxBaseAttribute, IOxSettingVersXControler
  {
    #region private const
    private static readonly Type _ContratIMiroVanVersX = typeof(IMiroVanVersX);
    private static readonly Type _DataVersX2Contract = typeof(IDataVersX2);
    private static readonly Type _DataVersX2Default = typeof(DataVersion2);
    #endregion

    #region private fields

    private bool ignoreExceptionRollBack, startTransaction, majVersDB;
    private Type globalCallBack, typeMapClass;
    private SignificantVersion? significantVersion;
    private Type initDataBaseCallBack;
    private Type typeOfDataVersX;
    private bool _AllowedRestoreDataBase;

    #endregion

    #region abstract members

    protected abstract ICustomAttributeProvider MetaData { get; }

    #endregion

    #region Type of IDataVersX

    public static Type DataVersX2Default
    {
      get
      {
        return _DataVersX2Default;
      }
    }

    public static Type ContratIMiroVanVersX
    {
      get
      {
        return _ContratIMiroVanVersX;
      }
    }

    public static Type DataVersX2Contract
    {
      get
      {
        return _DataVersX2Contract;
      }
    }

    #endregion

    private void init()
    {
      // Defaults: rollback errors are ignored, a transaction is started, the database version is
      // written, records are DataVersion2, and restore is allowed; SignificantVersion and both
      // callback types start as null.
      ignoreExceptionRollBack = true;
      startTransaction = true;
      majVersDB = true;
      typeOfDataVersX = _DataVersX2Default;
      _AllowedRestoreDataBase = true;
    }

    public IOxDbVersXCallBack NewGlobalCallBack()
    {
      // Each call creates a new instance, and the result is null when no type was set.
      if (globalCallBack != null)
      {
        return (IOxDbVersXCallBack)ClassUtils.NewInstance(globalCallBack);
      }
      return null;
    }

    public Type TypeOfDataVersX
    {
      get
      {
        return typeOfDataVersX;
      }
      set
      {
        // A null type is refused, and the type is checked against IDataVersX2 before it is stored.
        if(value == null)
        {
          throw new ModelException.OxArgumentNullException("TypeOfDataVersX");
        }
        ClassUtils.CheckInterface(value, _DataVersX2Contract, true);
        typeOfDataVersX = value;
      }
    }

    /// <summary>
    /// Set only by the constructor, so it is never null on a constructed attribute.
    /// </summary>
    public Type TypeMapClass
    {
      get
      {
        return typeMapClass;
      }

    }

    public SignificantVersion? SignificantVersion
    {
      get
      {
        return significantVersion;
      }
      set
      {
        significantVersion = value;
      }
    }

    public bool StartTransaction
    {
      get
      {
        return startTransaction;
      }
      set
      {
        startTransaction = value;
      }
    }

    /// <summary>
    /// When true, a failing rollback callback does not stop the callbacks after it; when false,
    /// rollback stops at the first failure.
    /// </summary>
    public bool IgnoreExceptionRollBack
    {
      get
      {
        return ignoreExceptionRollBack;
      }
      set
      {
        ignoreExceptionRollBack = value;
      }
    }

    /// <summary>
    /// When false, a controller skips writing the final version into the record and goes straight
    /// from the execute step to finish.
    /// </summary>
    public bool MajVersDB
    {
      get
      {
        return majVersDB;
      }
      set
      {
        majVersDB = value;
      }
    }

    public Type GlobalCallBack
    {
      get
      {
        return globalCallBack;
      }
      set
      {
        // A null value is ignored and leaves the current type in place, so a type that has been
        // set cannot be cleared through this setter.
        if (value != null)
        {
          // A type that does not implement the callback contract throws instead of being stored.
          if (!ClassUtils.CheckInterface(value, _AbstractDbVerxCallBackAttribute.ContratCallBack, false))
          {
            throw new OxDbVersXCallBackAttributeException("Invalide type " + value.FullName + ". Not implemented " + _AbstractDbVerxCallBackAttribute.ContratCallBack.FullName);
          }
          globalCallBack = value;
        }
      }
    }

    /// <summary>
    /// The map type is required and must implement IMiroVanVersX. It is checked before init so that
    /// an invalid attribute never receives defaults.
    /// </summary>
    protected _SettingVersXControlerAttribute(Type typeOfVerx)
    {
      typeMapClass = typeOfVerx;
      if (typeMapClass == null)
      {
        throw new ModelException.OxArgumentNullException("typeOfVerx");
      }
      if (!ClassUtils.CheckInterface(typeMapClass, _ContratIMiroVanVersX, false))
      {
        throw new OxDbVersXControlerAttributeException("Invalid typeOfVerx : " + typeMapClass.FullName + ". Not implemented : " + _ContratIMiroVanVersX.FullName);
      }
      init();
    }

    public Type InitDataBaseCallBack
    {
      get
      {
        return initDataBaseCallBack;
      }
      set
      {
        // Same rule as GlobalCallBack: null is ignored, and the type must implement the callback
        // contract.
        if (value != null)
        {
          if (!ClassUtils.CheckInterface(value, _AbstractDbVerxCallBackAttribute.ContratCallBack, false))
          {
            throw new OxDbVersXCallBackAttributeException("Invalide type " + value.FullName + ". Not implemented " + _AbstractDbVerxCallBackAttribute.ContratCallBack.FullName);
          }
          initDataBaseCallBack = value;
        }
      }

    }

    public bool AllowedRestoreDataBase
    {
      get{return _AllowedRestoreDataBase;}
      set{_AllowedRestoreDataBase = value;}
    }


  }

  #endregion

}
