/*
 * Combinable context flags: Isolation 6 is IsolationTransaction 2 | IsolationConnexion 4, and
 * Defaut 0x1a0 is UseTransaction 0x20 | UseConnexion 0x80 | NewConnexion 0x100.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    using IxdeNia.Sys.ITCData.Data.Classes;
    using System;

    [Flags]
    public enum TypeContexteTransactionnel
    {
        Isolation = 6,
        IsolationTransaction = 2,
        IsolationConnexion = 4,
        UseTransaction = 0x20,
        NewTransaction = 0x40,
        UseConnexion = 0x80,
        NewConnexion = 0x100,
        Defaut = 0x1a0
    }
}
