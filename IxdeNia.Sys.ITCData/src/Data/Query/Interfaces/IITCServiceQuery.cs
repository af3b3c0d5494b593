/*
 * Three ways to configure a query service: driver name with connection string, driver object with
 * connection string, or a type passed as ConfWithAttribute.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using System;

    public interface IITCServiceQuery
    {
        void Configuration(string driverName, string connectionString);
        void Configuration(Type ConfWithAttribute);
        void Configuration(IITCDriver driver, string connectionString);
    }
}
