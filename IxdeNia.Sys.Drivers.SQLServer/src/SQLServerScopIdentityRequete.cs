using IxdeNia.Sys.ITCData.Data.ExpertSQL;

using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using IxdeNia.Sys.ITCData.ManagerDrivers;


namespace IxdeNia.Sys.Drivers.SQLServer
{
    /// <summary>
    /// Requete SQL getscopidentity
    /// </summary>
    internal sealed class SQLServerScopIdentityRequete : ITCAbstractScopIdentityRequete
    {
        /// <summary>
        /// CommandText
        /// </summary>
        public override string CommandText
        {
            // The cast to int will overflow for bigint identity values above int.MaxValue, for
            // example 2147483648.
            get
            {
                // scope_identity gives the last identity made in the current scope and session, so
                // triggers inserting elsewhere do not change it, and it gives NULL when nothing
                // was inserted. It must run in the same batch or on the same connection as the
                // insert.
                return "SELECT CAST(scope_identity() AS int)";
            }
        }

        /// <summary>
        /// constructeur d'une requete scop_identity qui retourne le dernier auto incremental 
        /// insérée dans la table spécifié dans la session courante.
        /// </summary>
        /// <param name="tableName"></param>
        ///
        public SQLServerScopIdentityRequete(string tableName) :
                base(tableName)
        {
        }
    }
}
