/*
 * Holds a component's version record, mapped to the ComponentVersion table with serializable
 * isolation, and guards it with a lock so that ApplyVersion cannot run while an owner holds it.
 * After every insert or update of the record, TriggerCheckComponent reads back the rows with the
 * same Guid and throws when more than one exists, which keeps a component's Guid unique in the
 * table.
 */
using System;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using System.Data;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IITCDisposable = IxdeNia.Sys.Interfaces.IITCDisposable;
using IITCBaseObject = IxdeNia.Sys.Interfaces.IITCBaseObject;
using IxdeNia.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Data.VerX
{
  [ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]
  [FileConfigQuery("ConnectionString")]
  [MapInfosORAttribute("ComponentVersion", Isolation = TransactionIsolation.ti_Serializable)]
  [HandlerQueryInsert(typeof(TriggerCheckComponent), StepMode = StepExecuteMode.After)]
  [HandlerQueryUpdate(typeof(TriggerCheckComponent), StepMode = StepExecuteMode.After)]
  public sealed class DataVersion2 : AbstractDataVersX2
  {
    #region dispose
    protected override void ExpliciteDispose()
    {
      try
      {
        // The lock is freed first, and finally makes sure the base dispose still runs if freeing
        // it throws.
        ClassUtils.FreeAndNull(ref lockInstance);
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }
    #endregion

    #region fields

    private ITCLockInstance lockInstance;

    #endregion

    #region Construct

    public DataVersion2(IComponentVerX component)
      : base(component)
    {
      // The lock is created for the component, and Lock and UnLock pass this record along with the
      // owner.
      lockInstance = new ITCLockInstance(component);
    }

    #endregion

    #region IDataVersX

    public override void ApplyVersion(Version finalVersion)
    {
      // A locked record refuses the version change with an exception instead of waiting.
      if(lockInstance.IsLock)
      {
        throw new OxTechnicalException("ApplyVersion is Locked");
      }
      DoApplyVersion(finalVersion);
    }

    #endregion

    #region lock

    public void Lock(IITCDisposable owner)
    {
      lockInstance.Lock(owner, this);
    }

    /// <summary>
    /// Releases the lock that Lock took, with the same owner.
    /// </summary>
    public void UnLock(IITCDisposable owner)
    {
      lockInstance.UnLock(owner, this);
    }

    public bool IsLock
    {
      get
      {
        return lockInstance.IsLock;
      }
    }

    #endregion

  }

  /// <summary>
  /// TriggerComponent
  /// </summary>
  [Serializable]
  internal sealed class TriggerCheckComponent : ITCAbstractHandlerQuery
  {
    #region function
    /// <summary>
    /// Takes the key from UID when the record implements _IDataVersX2, and otherwise parses the
    /// Guid string, which throws on a malformed value. An empty key is rejected. The returned
    /// criterion still filters on the Guid string itself.
    /// </summary>
    internal static IITCCritere UnicComponent(IDataVersX2 dataVersX2)
    {
      _IDataVersX2 dataVerx = dataVersX2 as _IDataVersX2;
      Guid segKey =  dataVerx == null? new Guid(dataVersX2.Guid) : dataVerx.UID;
      if (Guid.Empty == segKey)
      {
        throw new MiroVanException("Invalide SegmentKey (Guid is Empty) " + dataVersX2.MetaName);
      }
      return new ITCEqualExpression("Guid", dataVersX2.Guid);
    }
    #endregion 

    protected override void Handler(object sender, ITCHandlerQueryArgs args)
    {
      try
      {
        using (ITCDataTableQuery query = new ITCDataTableQuery())
        {
          IITCCritere sqlWhereGuid = UnicComponent((IDataVersX2)args.HandlerParam);
          ITCMapClasse map = MapClassUtils.MapClasse(args.HandlerParam.GetType());
          // Selects the mapped rows of the record's class that match the Guid criterion, with its
          // parameters bound in the same context as the triggering query.
          ITCSelectRequete select = ITCMapClasse.Build_SelectListe(map, null, args.Context, null);
          select.AddParametres(sqlWhereGuid.Get_DBParametres(map, args.Context));
          select.UserWhere = sqlWhereGuid.Where();
          DataTable dt = query.Select(select, args.Context);
          try
          {
            switch (args.Commande)
            {
              case ITCTypeRequete.tr_Insert:
                // The check runs after the insert, so the new row is already counted: one row is
                // normal, while two rows (the new one plus an older one with the same Guid) throw.
                if (dt.Rows.Count > 1)
                {
                  throw new MiroVanException("Invalid Component, Guid not Unic : " + ((IDataVersX2)args.HandlerParam).MetaName);
                }
                break;
              // After an update the updated row itself is counted too, so the same rule holds.
              case ITCTypeRequete.tr_Update:
                if (dt.Rows.Count > 1)
                {
                  throw new MiroVanException("Invalid Component, Guid not Unic : " + ((IDataVersX2)args.HandlerParam).MetaName);
                }
                break;
              // Only insert and update are expected, matching the two handler attributes on
              // DataVersion2.
              default:
                throw new OxTechnicalException("Invalide trigger for Query: " + args.Commande);
            }
          }
          finally
          {
            // Frees the criterion, the table and the select whether the check passed or threw.
            ClassUtils.FreeAndNull(ref sqlWhereGuid);
            ClassUtils.FreeAndNull(ref dt);
            ClassUtils.FreeAndNull(ref select);
          }
        }
      }
      catch (InvalidCastException e)
      {
        // A handler parameter that is not an IDataVersX2 fails the cast and is reported as an
        // invalid cast, with the original exception kept inside.
        throw new OxInvalidCastException("Trigger valid only for the foo class : " + typeof(IDataVersX2).FullName, e);
      }
      catch (Exception e)
      {
        throw e;
      }
    }
  }

}
