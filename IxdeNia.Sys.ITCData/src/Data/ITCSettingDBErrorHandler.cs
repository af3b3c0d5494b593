/*
 * Holds the settings for handling database errors. An attribute on a class collects an exception
 * type, a map-error provider type or factory type, and retry options. GetSettingDBErrorHandler
 * copies these values into an internal read-only settings object. The first read of that object's
 * ErrorProvider builds one provider, under a lock on SyncRoot, and keeps it for later reads.
 * Handling counts as enabled only when a provider type is set.
 */
using IxdeNia.Sys.Utils;
using System;

namespace IxdeNia.Sys.ITCData.Data
{
  /// <summary>
  /// Représente une implémentation de <see cref="IxdeNia.Sys.ITCData.Data.IITCSettingDBErrorHandler"/>
  /// </summary>
  internal class ITCSettingDBErrorHandler : ITCObject, IITCSettingDBErrorHandler
  {
    System.Type _ExceptionType;
    System.Type _MapErrorProviderType;
    System.Type _MapErrorProviderFactoryType;
    bool _DbErrorOnly;
    bool _Retry;
    byte _RetryCount;
    int _Delay;

    IITCMapErrorProvider errorProvider;



    /// <summary>
    /// Only the provider type counts here, so a factory type on its own leaves Enabled false, and
    /// ErrorProvider then returns null.
    /// </summary>
    public bool Enabled
    {
      get
      {
        return this._MapErrorProviderType != null;
      }
    }

    
    /// <summary>
    /// Obtient le type de l'exception
    /// </summary>
    public System.Type ExceptionType
    {
      get { return this._ExceptionType; }
    }

    /// <summary>
    /// Obtient le type du <see cref="IxdeNia.Sys.ITCData.Data.IITCMapErrorProvider"/> permettant un remplacement silencieux de l'exception
    /// </summary>
    public System.Type MapErrorProviderType
    {
      get { return this._MapErrorProviderType; }
    }

    public System.Type MapErrorProviderFactoryType
    {
      get { return this._MapErrorProviderFactoryType; }
    }

    public bool Retry
    {
      get { return this._Retry; }
    }

    public byte RetryCount
    {
      get { return this._RetryCount; }
    }

    public int Delay
    {
      get { return this._Delay; }
    }

    /// <summary>
    /// Un instance de <see cref="IxdeNia.Sys.ITCData.Data.IITCMapErrorProvider"/> demandée et jamais libéré
    /// </summary>
    public IITCMapErrorProvider ErrorProvider
    {
      get
      {
        if (this.errorProvider == null && this.Enabled)
        {
          lock (this.SyncRoot)
          {
            // A configured factory takes precedence over the provider type and receives this
            // instance as both arguments. The using block disposes the factory as soon as the
            // provider has been created.
            if (this._MapErrorProviderFactoryType != null)
              using (IITCMapErrorProviderFactory factory = (IITCMapErrorProviderFactory)ClassUtils.NewInstance(this._MapErrorProviderFactoryType))
                this.errorProvider = factory.NewMapErrorProvider(this, this);
            else
              this.errorProvider = (IITCMapErrorProvider)ClassUtils.NewInstance(this._MapErrorProviderType);

          }
        }

        return this.errorProvider;
      }
    }

    public bool DbErrorOnly
    {
      get { return this._DbErrorOnly; }
    }

    /// <summary>
    /// Default values: DbErrorOnly is true, there is no retry and no delay, and no type is set, so
    /// Enabled is false.
    /// </summary>
    internal ITCSettingDBErrorHandler()
    {
      this._DbErrorOnly = true;
      this._Delay = 0;
      this._Retry = false;
      this._RetryCount = 0;

      this._ExceptionType = null;
      this._MapErrorProviderFactoryType = null;
      this._MapErrorProviderType = null;
    }

    /// <summary>
    /// Copies each value once, so changes made to the source setting afterwards do not reach this
    /// object.
    /// </summary>
    internal ITCSettingDBErrorHandler(_IITCSettingDBErrorHandler setting)
    {
      this._DbErrorOnly = setting.DbErrorOnly;
      this._Delay = setting.Delay;
      this._Retry = setting.Retry;
      this._RetryCount = setting.RetryCount;


      this._ExceptionType = setting.ExceptionType;
      this._MapErrorProviderFactoryType = setting.MapErrorProviderFactoryType;
      this._MapErrorProviderType = setting.MapErrorProviderType;
    }









    public object SyncRoot
    {
      get
      {
        // CompareExchange stores a new object only while the field is still null, so callers
        // racing on first access all get the same lock object. Any extra object created by a
        // losing thread is discarded.
        if (this.syncRoot == null)
          System.Threading.Interlocked.CompareExchange(ref this.syncRoot, new object(), null);

        return this.syncRoot;
      }
    }

    public bool IsSynchronized
    {
      get { return true; }
    }



    /// <summary>
    /// Wraps the error and the database context in an ITCMapErrProviderQArgs, which is the args
    /// type that OnErrorDataBase accepts.
    /// </summary>
    public IITCMappingErrorProviderArgs NewMappingErrorProviderArgs(Exception error, IITCDBContext dbContext)
    {
      return new ITCMapErrProviderQArgs(error, dbContext);
    }


    object syncRoot = null;
  }

  /// <summary>
  /// Allows at most one attribute per class, and derived classes inherit it.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
  public class SettingDBErrorHandlerAttribute : ITCBaseAttribute, _IITCSettingDBErrorHandler
  {
    System.Type _ExceptionType;
    System.Type _MapErrorProviderType;
    System.Type _MapErrorProviderFactoryType;
    bool _DbErrorOnly;
    bool _Retry;
    byte _RetryCount;
    int _Delay;

    /// <summary>
    /// Returns settings built by the parameterless internal constructor, so they carry its
    /// defaults.
    /// </summary>
    public static IITCSettingDBErrorHandler DefaultSettingDBErrorHandler()
    {
      return new ITCSettingDBErrorHandler();
    }






    public bool Enabled
    {
      get
      {
        return this._MapErrorProviderType != null;
      }
    }

    /// <summary>
    /// Obtient le type de l'exception
    /// </summary>
    public System.Type ExceptionType
    {
      get { return this._ExceptionType; }
      set
      {
        // The value is checked against System.Exception through the helper before it is stored.
        DBErrorHandlerHelper.CompareExchangeAndCheckType<ITCAttributeException>(value, ref this._ExceptionType, typeof(System.Exception));
      }
    }
    /// <summary>
    /// Obtient le type du <see cref="IxdeNia.Sys.ITCData.Data.IITCMapErrorProvider"/> permettant un remplacement silencieux de l'exception
    /// </summary>
    public System.Type MapErrorProviderType
    {
      // This property has no setter; only the constructors assign the provider type.
      get { return this._MapErrorProviderType; }
    }

    public System.Type MapErrorProviderFactoryType
    {
      get { return this._MapErrorProviderFactoryType; }
      set
      {
        // The value is checked against the factory contract declared by DBErrorHandlerHelper.
        DBErrorHandlerHelper.CompareExchangeAndCheckType<ITCAttributeException>(value, ref this._MapErrorProviderFactoryType, DBErrorHandlerHelper.MapErrorProviderFactoryContract);
      }
    }

    public bool Retry
    {
      get
      {
        return this._Retry;
      }
      set
      {
        this._Retry = value;
      }
    }

    public byte RetryCount
    {
      get { return this._RetryCount; }
      set { this._RetryCount = value; }
    }

    public int Delay
    {
      get { return this._Delay; }
      set { this._Delay = value; }
    }

    public bool DbErrorOnly
    {
      get { return this._DbErrorOnly; }
      set { this._DbErrorOnly = value; }
    }





    /// <summary>
    /// Returns a snapshot of the current property values, so later setter calls do not change it.
    /// </summary>
    public IITCSettingDBErrorHandler GetSettingDBErrorHandler()
    {
      return new ITCSettingDBErrorHandler(this);
    }



    public SettingDBErrorHandlerAttribute()
    {

    }


    /// <summary>
    /// A blank name throws at once. A name that does not resolve throws only when mandatory is
    /// true. For example, with an unknown name and mandatory set to false, a null type is passed to
    /// the helper.
    /// </summary>
    public SettingDBErrorHandlerAttribute(string fullNameType, bool mandatory)
    {
      if (IxdeNia.Sys.Utils.STRUtils.IsNullOrWhiteSpace(fullNameType))
        throw new ITCArgNullException("fullNameType");

      System.Type mapperErrorType = TypeUtils.GetType(fullNameType, false, false);

      if (mapperErrorType == null && mandatory)
        throw new ITCAttributeException(fullNameType + " not load");

      DBErrorHandlerHelper.CompareExchangeAndCheckType<ITCAttributeException>(mapperErrorType, ref this._MapErrorProviderType, DBErrorHandlerHelper.MapErrorProviderContract);
    }

    /// <summary>
    /// A null type is rejected here, before the helper checks it against the provider contract.
    /// </summary>
    public SettingDBErrorHandlerAttribute(System.Type mapErrorProviderType)
    {
      if (mapErrorProviderType == null)
        throw new ITCArgNullException("mapErrorProviderType");

      DBErrorHandlerHelper.CompareExchangeAndCheckType<ITCAttributeException>(mapErrorProviderType, ref this._MapErrorProviderType, DBErrorHandlerHelper.MapErrorProviderContract);
    }


  }


}
