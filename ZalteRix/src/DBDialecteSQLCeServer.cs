using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils;

namespace ZalteRix
{
	///<summary>
	///DBDialecte for Micorsoft SQL Server CE
	///</summary>
    internal sealed class DBDialecteSQLCeServer : ITCAbstractDBDialecte
    {
        /// <summary>
        /// A single query object is reused by GetLastAutoInc; its text is the same whatever table
        /// it was built for, since CommandText ignores the table name.
        /// </summary>
        private SQLCeServerScopIdentityRequete _ScopIdentityRequete = new SQLCeServerScopIdentityRequete();

        ///<summary>
        ///Constructeur par défauts
        ///</summary>
        public DBDialecteSQLCeServer()
            : base("@")
        {

        }


        ///<summary>
        ///Indicateur indique si on ManagerDrivers gère l'instruction "TOP N"
        ///</summary>
        ///<param name="requeteType">Type de requete dependant du drivers</param>
        ///<returns>true si "TOP N" est pour le type de requete demande</returns>
        public override bool SupportedTopN(ITCTypeRequete requeteType)
        {
            // TOP N is offered only for SELECT; every other request type gets false, so the caller
            // must not add TOP to updates or deletes.
            return (requeteType == ITCTypeRequete.tr_Select);
        }

        ///<summary>
        ///Commande SLQ pour recuperer la derniere valeur de colonne auto-increment
        ///</summary>
        ///<param name="mapchamp">Objet mapping concerne par l'affectation de valeurs en base</param>
        ///<returns>Requete SQL</returns>
        public override IITCScopIdentityRequete SQLScopeidentity(IITCMapChamp mapchamp)
        {
            // Each call builds a new query carrying the owning table name, but the SQL it runs is
            // still the table-independent @@IDENTITY text.
            return new SQLCeServerScopIdentityRequete(mapchamp.Owner.TableName);
        }

        ///<summary>
        ///Indicateur indique si ce drivers supporte plusieurs requete ManagerDrivers en même temps
        ///</summary>
        ///Bool
        public override bool SupportedMultiReq
        {
            // Always false: the caller must send one statement per command, so the identity fetch
            // runs as its own command after the insert.
            get { return false; }
        }

        ///<summary>
        ///Recupère l'identifiant de la derniere insertion
        ///</summary>
        ///<param name="managerDriver">Manager Driver qui permet d'executer une requete</param>
        ///<returns>Int : un entier long qui est l'identifiant</returns>
        public override int GetLastAutoInc(ITCManagerDriver managerDriver)
        {
            // Runs SELECT @@IDENTITY on the given manager; it must be the same connection that did
            // the insert, or the value belongs to another session.
            object id = managerDriver.ExecuteScalar(_ScopIdentityRequete);

            // A DB null (no identity produced yet) becomes -1; any other value is narrowed to int,
            // so an identity above int.MaxValue makes Convert throw OverflowException.
            return (DBUtils.IsDBNull(id) ? -1 : System.Convert.ToInt32(id));
        }

        ///<summary>
        ///Retourne false pour ne pas specifier le lock de lecture dans une requete SELECT
        ///</summary>
        ///<param name="requeteType">Type de requete dependant du drivers</param>
        ///<returns>Toujours false</returns>
        public override bool IncludeWithNoLock(ITCTypeRequete requeteType)
        {
            // Always false, so no lock hint is ever added to a SELECT for this engine.
            return false;
        }
    }
}
