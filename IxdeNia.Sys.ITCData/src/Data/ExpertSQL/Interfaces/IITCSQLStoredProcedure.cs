/*
 * Stored-procedure command that adds the procedure name to the base command contract.
 */
namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces
{
    using System;

    public interface IITCSQLStoredProcedure : IITCSQLCommande, IDisposable
    {
        string ProcedureName { get; }
    }
}
