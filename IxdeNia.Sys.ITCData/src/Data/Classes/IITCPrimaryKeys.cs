using System.Collections;
namespace IxdeNia.Sys.ITCData.Data.Classes
{
	using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

	/// <summary>
	/// Description d'une clef primaire!
	/// </summary>
	public interface IITCPrimaryKey
	{
		/// <summary>
		/// Indique que la clef primaire est de type autoincrement!
		/// </summary>
		bool AutoPK { get; }
		/// <summary>
		/// IITCMapChamp associé à la clef primaire!
		/// </summary>
		IITCMapChamp MapObjet { get; }
		/// <summary>
		/// Nom du champ ou de la propriété associé à la clef primaire!
		/// </summary>
		string Name { get; }
		/// <summary>
		/// Nom du champ de la base de données associé à la clef primaire!
		/// </summary>
		string NameChamp { get; }
	}

	/// <summary>
	/// Ensemble des clefs primaires d'une table!
	/// </summary>
	public interface IITCPrimaryKeys : IEnumerable
	{
		/// <summary>
		/// IITCMapChamp correspondant à la clef primaire de type autoincrement!
		/// </summary>
		IITCMapChamp AutoPrimaryKey { get; }
		/// <summary>
		/// Nombre de clef(s) primaire(s)!
		/// </summary>
		int Count { get; }
		/// <summary>
		/// Indique que une clef primaire de type autoincrement existe!
		/// </summary>
		bool IsAutoPK { get; }
		/// <summary>
		/// Indique qu'un gestionnaire de clefs primaires est défini!
		/// </summary>
		bool IsPKManager { get; }
		/// <summary>
		/// Nom de la table cible.
		/// </summary>
		string TableName { get; }
		/// <summary>
		/// Ensemble des clefs primaires!
		/// </summary>
		IITCPrimaryKey[] Keys { get; }
	}
}
