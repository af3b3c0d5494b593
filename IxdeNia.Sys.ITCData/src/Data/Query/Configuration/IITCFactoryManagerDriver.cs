/*
 * Factory creating manager drivers in six ways: from a driver object, a driver name, or a sender
 * and context type, each paired with either a map class or an explicit TransactionIsolation; the
 * driver object and driver name forms also take a connection string.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using System;

    public interface IITCFactoryManagerDriver
    {
        IITCManagerDriver NewManagerDriver(IITCDriver driver, string connectionString, IITCMapClasse mapClasse);
        IITCManagerDriver NewManagerDriver(IITCDriver driver, string connectionString, TransactionIsolation isolation);
        IITCManagerDriver NewManagerDriver(object sender, Type context, IITCMapClasse mapClasse);
        IITCManagerDriver NewManagerDriver(object sender, Type context, TransactionIsolation isolation);
        IITCManagerDriver NewManagerDriver(string driverName, string connectionString, IITCMapClasse mapClasse);
        IITCManagerDriver NewManagerDriver(string driverName, string connectionString, TransactionIsolation isolation);
    }
}
