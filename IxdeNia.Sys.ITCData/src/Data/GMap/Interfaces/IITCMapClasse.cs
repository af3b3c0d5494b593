/*
 * Mapped class contract: names its CLR type and table, exposes primary keys, isolation, override
 * status and ExpertSQL options, and looks up mapped fields filtered by BindingMapClasseFlags; DB
 * error handler settings come per IITCDBContext or as a default.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.Classes;
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using System;

    public interface IITCMapClasse
    {
        IITCMapChamp FindMapObject(string fieldName, BindingMapClasseFlags binding);
        IITCMapChamp[] GetMapFieldArray(BindingMapClasseFlags binding);
        IITCSettingDBErrorHandler GetSettingDBErrorHandler(IITCDBContext commande);

        IITCExpertSQLOptions ExpertSQLOptions { get; }

        TransactionIsolation Isolation { get; }

        bool IsOverride { get; }

        Type MapType { get; }

        string Name { get; }

        IITCPrimaryKeys PrimaryKeys { get; }

        string TableName { get; }

        IITCSettingDBErrorHandler DefaultDBErrorHandler { get; }
    }
}
