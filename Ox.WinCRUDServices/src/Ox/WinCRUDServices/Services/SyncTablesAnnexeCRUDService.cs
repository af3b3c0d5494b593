/*
 * Manages sync-table records, taking IDataSyncTablesAnnexe and working on DataSyncTablesAnnexe for
 * insert, update, delete, select and count. Writes return the record's Id with the IResult of the
 * inherited OMQuery call. Two identity-based reads build items through a MiroVanList callback and
 * differ only in that Select turns on IsOrderByActif while SelectList leaves it unset. A third
 * read runs criteria into a DataTable. StartSession, AbortSession and EndSession forward the
 * caller's identity to SessionHelper.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.InternalConstants.Enum;
using IxdeNia.Sys.ITCData.Data;
using Ox.CRUDServices.Helpers;

namespace Ox.WinCRUDServices.Services
{
    public class SyncTablesAnnexeCRUDService : WinCRUDService
    {
        /// <summary>
        /// Creates an empty record bound to the given identity; no DocType is involved for this
        /// type.
        /// </summary>
        public IDataSyncTablesAnnexe NewSyncTables(IWSIdentity identity)
        {
            return new DataSyncTablesAnnexe(identity);
        }

        /// <summary>
        /// Identity-bound factory; the sender has to implement IAgregatIdentity or reading Identity
        /// fails on a null reference.
        /// </summary>
        private IDataSyncTablesAnnexe NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataSyncTablesAnnexe((sender as IAgregatIdentity).Identity);
        }

        /// <summary>
        /// Parameterless factory; which overload a consumer receives depends on the delegate type
        /// it declares.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataSyncTablesAnnexe();
        }

        #region IXDataService Members

        /// <summary>
        /// Insert path: the result is built from the record's Id and then given the IResult that
        /// OMQueryInsert returns.
        /// </summary>
        public IDataResult<int> Add(IDataSyncTablesAnnexe DataSyncTablesAnnexe)
        {
            var DataSyncTablesAnnexeCasted = OxAbstractService.CastAndCheckInstance<DataSyncTablesAnnexe, IDataSyncTablesAnnexe>(DataSyncTablesAnnexe);
            var DataSyncTablesAnnexeResult = new DataResultService<int>(DataSyncTablesAnnexeCasted.Id);
            DataSyncTablesAnnexeResult.SetResult(OMQueryInsert(DataSyncTablesAnnexeCasted));

            return DataSyncTablesAnnexeResult;
        }

        public IDataResult<int> Update(IDataSyncTablesAnnexe DataSyncTablesAnnexe)
        {
            var DataSyncTablesAnnexeCasted = OxAbstractService.CastAndCheckInstance<DataSyncTablesAnnexe, IDataSyncTablesAnnexe>(DataSyncTablesAnnexe);
            var DataSyncTablesAnnexeResult = new DataResultService<int>(DataSyncTablesAnnexeCasted.Id);
            DataSyncTablesAnnexeResult.SetResult(OMQueryUpdate(DataSyncTablesAnnexeCasted));

            return DataSyncTablesAnnexeResult;
        }

        /// <summary>
        /// Unlike SelectList, this read sets IsOrderByActif before running the criteria, so the two
        /// calls can return the same records with different ordering settings.
        /// </summary>
        public IList<IDataSyncTablesAnnexe> Select(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataSyncTablesAnnexe, IDataSyncTablesAnnexe> ydata = new MiroVanList<DataSyncTablesAnnexe, IDataSyncTablesAnnexe>(identity))
            {
                ydata.NewInstanceCallBack = NewInstanceDataCILHandler;
                ydata.IsOrderByActif = true;
                ydata.SelectByCritere(predicate);
                return ydata.FluxToList();
            }
        }
        #endregion

        /// <summary>
        /// Criteria-only read: matches are loaded into a DataTable and copied into a list presized
        /// to the row count; both disposables are released on return.
        /// </summary>
        public IList<IDataSyncTablesAnnexe> Select(IITCCritere predicate)
        {
            using (ITCDatasItems<DataSyncTablesAnnexe> ydata = new ITCDatasItems<DataSyncTablesAnnexe>())
            {
                using (DataTable dtread = ydata.SelectByCritere(predicate))
                {
                    List<IDataSyncTablesAnnexe> result = new List<IDataSyncTablesAnnexe>(dtread.Rows.Count);
                    ITCPersistanceDataUtils.ReadDataReader<DataSyncTablesAnnexe>(dtread.CreateDataReader(), result, NewInstanceDataCILHandler);

                    return result;
                }

            }
        }
        /// <summary>
        /// Same flow as the identity-based Select, but IsOrderByActif keeps whatever value
        /// MiroVanList starts with.
        /// </summary>
        public IList<IDataSyncTablesAnnexe> SelectList(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataSyncTablesAnnexe, IDataSyncTablesAnnexe> ydata = new MiroVanList<DataSyncTablesAnnexe, IDataSyncTablesAnnexe>(identity))
            {
                ydata.NewInstanceCallBack = NewInstanceDataCILHandler;
                ydata.SelectByCritere(predicate);
                return ydata.FluxToList();
            }
        }

        /// <summary>
        /// Each session method only forwards the identity to the matching SessionHelper call and
        /// adds no logic of its own.
        /// </summary>
        public void StartSession(IWSIdentity identity)
        {
            SessionHelper.StartSession(identity);
        }

        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }

        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }

        #region IDataService


        /// <summary>
        /// The result's Id is read from the argument as passed, and OMQueryDelete runs on the cast
        /// record.
        /// </summary>
        public IDataResult<int> Delete(IDataSyncTablesAnnexe DataSyncTablesAnnexe)
        {
            var DataSyncTablesAnnexeCasted = OxAbstractService.CastAndCheckInstance<DataSyncTablesAnnexe, IDataSyncTablesAnnexe>(DataSyncTablesAnnexe);
            var DataSyncTablesAnnexeResult = new DataResultService<int>(DataSyncTablesAnnexe.Id);
            DataSyncTablesAnnexeResult.SetResult(OMQueryDelete(DataSyncTablesAnnexeCasted));

            return DataSyncTablesAnnexeResult;
        }

        /// <summary>
        /// Returns the number of DataSyncTablesAnnexe records matching the predicate, as counted by
        /// SQLMapBuilder.
        /// </summary>
        public int Count(IITCCritere predicate)
        {
            return SQLMapBuilder.GetCountListe<DataSyncTablesAnnexe>(predicate);
        }

        #endregion
    }
}
