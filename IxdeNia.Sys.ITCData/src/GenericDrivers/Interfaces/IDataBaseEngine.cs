/*
 * Database maintenance contract: backup, repair, shrink and verify, each offered with an explicit
 * ITCManagerDriver or through the settable Manager property; Backup and Verify return a bool.
 */
namespace IxdeNia.Sys.ITCData.GenericDrivers.Interfaces
{
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using System;

    public interface IDataBaseEngine : IDisposable
    {
        bool Backup(ITCManagerDriver manager, object destination);
        bool Backup(object destination);
        void Repair();
        void Repair(ITCManagerDriver manager);
        void Shrink();
        void Shrink(ITCManagerDriver manager);
        bool Verify();
        bool Verify(ITCManagerDriver manager);

        ITCManagerDriver Manager { get; set; }
    }
}
