using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;

namespace ZalteRix
{
	///<summary>
	///Gère la requete pour Microsoft SQL Server CE
	///</summary>
	internal sealed class SQLCeServerScopIdentityRequete : ITCAbstractScopIdentityRequete
	{
		///<summary>
		///Requete a executer
		///</summary>
		///<remarks>
		///Une requete peut être une requete select, insert, update, delete ou un appel stored procedure
		///</remarks>
		public override string CommandText
		{
			get
			{
				// Returns the last identity of the connection, not of a given table, so it must
				// run straight after the insert on the same connection.
				return "SELECT @@IDENTITY";
			}
		}



		///<summary>
		///Noms de la colonne auto-increment u TableName
		///La valeur par défaut est IDENTITY
		///</summary>
		public SQLCeServerScopIdentityRequete() : this("IDENTITY")
		{ }

		///<summary>
		///Noms de la colonne auto-increment u TableName
		///</summary>
		///<param name="tableName">Nom de la table</param>
		public SQLCeServerScopIdentityRequete(string tableName) : base(tableName) { }
	}
}
