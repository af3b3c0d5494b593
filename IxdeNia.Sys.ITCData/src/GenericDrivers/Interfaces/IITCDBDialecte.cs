/*
 * SQL dialect contract: formats parameter names in two forms, reads the last auto-increment value,
 * builds a scope-identity request for a field, and says per request type whether NOLOCK and TOP N
 * apply, plus whether multiple requests are supported.
 */
namespace IxdeNia.Sys.ITCData.GenericDrivers.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using System;

    public interface IITCDBDialecte : IDisposable
    {
        string FormatNameParam(string in_NameChamp);
        string FormatSQLNameParam(string in_NameChamp);
        int GetLastAutoInc(ITCManagerDriver managerDriver);
        bool IncludeWithNoLock(ITCTypeRequete requeteType);
        IITCScopIdentityRequete SQLScopeidentity(IITCMapChamp mapchamp);
        bool SupportedTopN(ITCTypeRequete requeteType);

        bool SupportedMultiReq { get; }
    }
}
