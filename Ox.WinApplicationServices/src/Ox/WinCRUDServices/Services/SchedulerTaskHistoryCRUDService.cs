/*
 * Scheduler task history data access for the Windows client. Select loads records into a list that
 * builds SchedulerTaskHistory instances through a callback. Delete removes one record through a
 * query helper, and Count returns the number of records matching a criterion.
 */
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace Ox.WinCRUDServices.Services
{
    using System.Collections.Generic;
    using Ox.Sys.OxServices.Scheduling;
    using CRUDServices;

    public class SchedulerTaskHistoryCRUDService : WinCRUDService
    {
        private IOxSchedulerTaskHistory NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new WinApplicationServices.Scheduling.SchedulerTaskHistory();
        }

        public IList<IOxSchedulerTaskHistory> Select(IWSIdentity identity)
        {
            using (var list = new MiroVanList<WinApplicationServices.Scheduling.SchedulerTaskHistory, IOxSchedulerTaskHistory>(identity))
            {
                // The list creates each row object through this callback, which returns a new
                // SchedulerTaskHistory every time.
                list.NewInstanceCallBack = new NewDataObjectHandler<IOxSchedulerTaskHistory>(NewInstanceDataCILHandler);
                // A null criterion is passed, so no filter is supplied by this method.
                list.SelectByCritere(null);
                // The result is taken before the using block disposes the list.
                return list.FluxToList();
            }
        }

        public IDataResult<int> Delete(WinApplicationServices.Scheduling.SchedulerTaskHistory schedulerTaskHistory)
        {
            using (var helper = new ITCOMQuery<WinApplicationServices.Scheduling.SchedulerTaskHistory>())
            {
                helper.Delete(schedulerTaskHistory);
                // The result carries the deleted record's Id, not a count of affected rows.
                return new DataResultService<int>(schedulerTaskHistory.Id);
            }
        }
        public int Count(IITCCritere predicate)
        {
            // The criterion is handed straight to SQLMapBuilder with the history type as the
            // mapped entity.
            return SQLMapBuilder.GetCountListe<WinApplicationServices.Scheduling.SchedulerTaskHistory>(predicate);
        }
    }
}
