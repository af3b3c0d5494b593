/*
 * Disposable, configurable query exposing the driver manager it works through and its transaction
 * isolation level.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using System;

    public interface IITCQuery : IITCServiceQuery, IDisposable
    {
        ITCManagerDriver ManagerDriver { get; }

        TransactionIsolation IsolationTransaction { get; }
    }
}
