/*
 * Driver contract that acts as a provider factory: New methods create ADO.NET connections,
 * commands, parameters, adapters, readers and transactions, plus the dialect, database engine and
 * error manager, while matching Type methods return their classes; two flags say whether the
 * engine and error manager are available.
 */
namespace IxdeNia.Sys.ITCData.GenericDrivers.Interfaces
{
    using IxdeNia.Sys.Interfaces;
    using System;
    using System.Data;

    public interface IITCDriver : IITCObject, IITCDisposable, IDisposable, IITCBaseObject, ICloneable
    {
        IDbCommand NewCommand();
        IDataBaseEngine NewDataBaseEngine();
        IITCDBDialecte NewDBDialecte();
        IITCDbErrorManager NewDbErrorManager();
        IDataReader NewDataReader();
        IDbDataAdapter NewAdapter();
        IDbConnection NewConnection();
        IDbDataParameter NewParameter();
        IDbTransaction NewTransaction();
        Type TypeAdapter();
        Type TypeCommand();
        Type TypeConnection();
        Type TypeDataReader();
        Type TypeDBDialecte();
        Type TypeDbErrorManager();
        Type TypeParameter();
        Type TypeTransaction();

        bool DataBaseEngineIsAvailable { get; }

        bool DbErrorManagerIsAvailable { get; }
    }
}
