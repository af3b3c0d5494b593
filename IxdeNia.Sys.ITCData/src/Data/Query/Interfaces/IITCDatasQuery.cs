/*
 * Data query returning a DataTable from Select or one object from Scalar; Select takes the command
 * first, Scalar the manager first. FluxDatas, RowsCount and a settable StartedTransaction expose
 * its state.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using System;
    using System.Data;

    public interface IITCDatasQuery : IITCQuery, IITCServiceQuery, IDisposable
    {
        object Scalar(ITCManagerDriver manager, IITCSQLCommande commande);
        DataTable Select(IITCSQLCommande commande, ITCManagerDriver manager);

        System.Data.DataTable FluxDatas { get; }

        int RowsCount { get; }

        bool StartedTransaction { get; set; }
    }
}
