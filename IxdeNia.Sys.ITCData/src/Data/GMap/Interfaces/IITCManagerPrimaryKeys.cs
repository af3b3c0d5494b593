/*
 * Key generator contract: NewKey receives the instance, its ITCPrimaryKeys and a driver manager.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.Classes;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    public interface IITCManagerPrimaryKeys : System.IDisposable
    {
        void NewKey(object in_Instance, ITCPrimaryKeys pkeys, ITCManagerDriver managerDriver);
    }
}
