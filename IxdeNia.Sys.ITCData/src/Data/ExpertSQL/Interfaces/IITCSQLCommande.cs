/*
 * Contract for a disposable SQL command: its text, CommandType, table name, ITCTypeRequete and
 * parameter set, which AddParametre extends; ExpandableObjectConverter lets property grids expand
 * its members.
 */
namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces
{
    using System;
    using System.ComponentModel;
    using System.Data;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface IITCSQLCommande : IDisposable
    {
        void AddParametre(IDbDataParameter param);

        CommandType Commande { get; }

        string CommandText { get; }

        ITCAgregatParams Parametres { get; }

        string TableName { get; }

        IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete TypeRequete { get; }
    }
}
