/*
 * Supplies the SQL Server variant of the generic SQL dialect, handing the base class the "@"
 * marker. It declares TOP N and multi-request support for every request type, builds the identity
 * request from the table that owns a mapped field, and asks for NOLOCK on selects only.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

namespace IxdeNia.Sys.Drivers.SQLServer
{
    internal sealed class DBDialecteSQLServer : ITCAbstractDBDialecte
    {
        /// <summary>
        /// constructeur par défaut de l'objet
        /// </summary>
        public DBDialecteSQLServer() :
                    base("@")
        {
        }

        public override bool SupportedTopN(ITCTypeRequete requeteType)
        {
            return true;
        }

        public override IITCScopIdentityRequete SQLScopeidentity(IITCMapChamp mapchamp)
        {
            // The table name comes from the owner of the mapped field, so mapchamp and its Owner
            // must not be null.
            return new SQLServerScopIdentityRequete(mapchamp.Owner.TableName);
        }

        public override bool SupportedMultiReq
        {
            get { return true; }
        }

        public override int GetLastAutoInc(ITCManagerDriver managerDriver)
        {
            throw new ITCNotImplementedException();
        }

        public override bool IncludeWithNoLock(ITCTypeRequete requeteType)
        {
            // Only tr_Select returns true; the listed write types and any other value all fall
            // through to false.
            switch (requeteType)
            {
                case ITCTypeRequete.tr_Select: return true;
                case ITCTypeRequete.tr_Insert:
                case ITCTypeRequete.tr_Update:
                case ITCTypeRequete.tr_Delete:
                case ITCTypeRequete.E_S:
                    return false;
                default:
                    return false;
            }
        }
    }
}
