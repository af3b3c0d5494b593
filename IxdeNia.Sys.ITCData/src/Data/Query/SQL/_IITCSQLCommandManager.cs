namespace IxdeNia.Sys.ITCData.Data.Query.SQL
{
    using System;

    /// <summary>
    /// Command manager of an ITCSQLCommandBuilder, exposing the manager driver it runs on.
    /// </summary>
    internal interface _IITCSQLCommandManager : IITCSQLCommandManager, IDisposable
    {
        IITCManagerDriver ManagerDriver { get; }
    }
}
