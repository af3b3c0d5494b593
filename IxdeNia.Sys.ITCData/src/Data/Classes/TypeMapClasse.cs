using System;
using System.Collections;
using IxdeNia.Sys.Utils;
namespace IxdeNia.Sys.ITCData.Data.Classes
{
	using System.Collections.Generic;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
	using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
	using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
	using IxdeNia.Sys.ITCData.Data.GMap.Utils;
	using IxdeNia.Sys.ITCData.ManagerDrivers;
	using IxdeNia.Sys.ITCData.Utils.Classes;

	/// <summary>
	/// Activate the flags for define the mapping of the class
	/// </summary>
	/// <remarks>
	/// These Flags define how to mapping the class
	/// </remarks>
	[Flags]
	public enum TypeCascade
	{
		/// <summary>
		/// Indicates that cascade is entirely disabled!
		/// </summary>
		None = 0,
		/// <summary>
		/// Define the select cascade mode
		/// </summary>
		Select = 1,
		/// <summary>
		/// Define the delete cascade mode
		/// </summary>
		Delete = 2,
		/// <summary>
		/// Define the update cascade mode
		/// </summary>
		Update = 4,
		/// <summary>
		/// Define the insert cascade mode
		/// </summary>
		Insert = 8,
		/// <summary>
		/// Select, Update and Insert
		/// </summary>
		NoDelete = Select | Update | Insert,
		/// <summary>
		/// All cascade mode
		/// </summary>
		All = 127
	};

	/// <summary>
	/// Activate the flags for informations about structure of class!
	/// </summary>
	/// <remarks>
	/// The flags are informations about the PropertyMap
	/// </remarks>
	[Flags]
	public enum StructInfosDataTable
	{
		/// <summary>
		/// The property map is a map champ
		/// </summary>
		MapChamp = 1,
		/// <summary>
		/// The property map is a agregat object
		/// </summary>
		MapJoin = 2,
		/// <summary>
		/// The property map is a map expression
		/// </summary>
		MapExpression = 4,
		/// <summary>
		/// The property map is a primary key
		/// </summary>
		PrimaryKey = 8,
		/// <summary>
		/// All
		/// </summary>
		All = 127
	}

	/// <summary>
	/// Activate the flags for informations about structure of the class!
	/// </summary>
	/// <remarks>
	/// The flags are informations about the agregat object of the Propertymap
	/// </remarks>
	[Flags]
	public enum TypeMappage
	{
		/// <summary>
		/// The agregat is a agregat object
		/// </summary>
		tm_Agregat =2,
		/// <summary>
		/// The agregat is a union agregat object
		/// </summary>
		tm_Union=4,
		/// <summary>
		/// The agregat is a list of object
		/// </summary>
		tm_ListeOM=8,
		/// <summary>
		/// All
		/// </summary>
		tm_All = tm_Agregat | tm_Union | tm_ListeOM
	}

	/// <summary>
	/// Defind the possible transaction mode!
	/// </summary>
	/// <remarks>
	/// These enumerate define the connection mode!
	/// </remarks>
	public enum ITCTypeStrategieMAJ
	{
		/// <summary>
		/// Define the optimise connection mode
		/// </summary>
		OptimisteFaible,
		/// <summary>
		/// Define the optimise connection mode and the synchro of the transaction
		/// </summary>
		OptimisteMoyen,
		/// <summary>
		/// Define the pessimist connection mode
		/// </summary>
		OptimisteFort
	};

	/// <summary>
	/// Exception lorsque la classe O/M n'est pas mappé correctement!
	/// </summary>
	[Serializable]
	public class MapClasseException:ITCException
	{
		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public MapClasseException():base(){}
		/// <summary>
		/// Constructeur avec le message d'erreur.
		/// </summary>
		/// <param name="message">Message décrivant la raison de l'exception.</param>
		public MapClasseException(string message):base(message){}
		/// <summary>
		/// Constructeur avec le message d'erreur et l'exception interne.
		/// </summary>
		/// <param name="message">Message décrivant la raison de l'exception</param>
		/// <param name="inner">Exception interne.</param>
		public MapClasseException(string message,System.Exception inner):base(message,inner){}
		/// <summary>
		/// Constructor used for deserialization
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected MapClasseException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

	/// <summary>
	/// Identify a primary key !
	/// </summary>
	[Serializable]
	public class ITCPrimaryKey : ITCObject, IITCPrimaryKey
	{
		/// <summary>
		/// The wrapped map field supplies the name, column and auto-increment flag; every member of
		/// this class delegates to it.
		/// </summary>
		private readonly IITCMapChamp mapObjet;

		/// <summary>
		/// Return the mapField linked to primary key
		/// </summary>
		public IITCMapChamp MapObjet
		{
			get
			{
				return mapObjet;
			}
		}

		/// <summary>
		/// Return the Name of the field or property linked to primary key
		/// </summary>
		public string Name
		{
			get
			{
				return mapObjet.Name;
			}
		}

		/// <summary>
		/// Return the name of the database field link to primary key
		/// </summary>
		public string NameChamp
		{
			get
			{
				return mapObjet.SqlFieldName;
			}
		}

		/// <summary>
		/// Return true is the primary key is auto-increment!
		/// </summary>
		public bool AutoPK
		{
			get
			{
				return mapObjet.AutoPK;
			}
		}

		/// <summary>
		/// Return the value of the primary key using a object instance!
		/// </summary>
		/// <param name="in_Instance">Object instance</param>
		/// <typeparam name="T">Must be the type of the field/property return object</typeparam>
		/// <returns>La valeur de la clef primaire</returns>
		public T GetValueKey<T>(object in_Instance)
		{
			// The cast is unboxing or reference conversion, so T must match the stored type
			// exactly; asking for int on a long key throws InvalidCastException.
			return (T)mapObjet.GetValue(in_Instance);
		}

		/// <summary>
		/// Set a value of the primary key using a object instance!
		/// </summary>
		/// <param name="in_Instance">Object instance</param>
		/// <param name="valeur">Value of the primary key to setting!</param>
		/// <typeparam name="T">Must be the type of the field/property</typeparam>
		public void SetValueKey<T>(object in_Instance, T valeur)
		{
			mapObjet.SetValue(in_Instance, valeur);
		}

		/// <summary>
		/// Cette classe représente une clef primaire d'une table.
		/// </summary>
		internal ITCPrimaryKey(IITCMapChamp MapObject)
		{
			mapObjet = MapObject;
		}
	}

	/// <summary>
	/// Classe gerant l'ensemble des clefs primaires d'une table!
	/// </summary>
	[Serializable]
	public sealed class ITCPrimaryKeys : ITCObject, IITCPrimaryKeys, IEnumerable
	{
		/// <summary>
		/// Keys are indexed by the identifier built from the SQL column name, not the property
		/// name, so lookups must pass through BuildIdentifMap with the column name.
		/// </summary>
		private readonly System.Collections.Hashtable primaryKeys = new Hashtable(4);
		private readonly Type typeManagerPrimaryKeys;
		private readonly bool includeTansaction;
		private readonly string tableName;
		/// <summary>
		/// Only one auto-increment key is kept; if several mapped fields are flagged AutoPK, the
		/// last one added wins.
		/// </summary>
		private IITCMapChamp autoPrimaryKey;
		/// <summary>
		/// Indique le nombre de clef(s) primaire(s) de l'object!
		/// </summary>
		public int Count { get { return primaryKeys.Count; } }
		/// <summary>
		/// Retourne l'ensemble des clefs primaires gérée par IITCPrimaryKeys!
		/// </summary>
		public IITCPrimaryKey[] Keys { get { return CollectionUtils.CopyToArray<IITCPrimaryKey>(primaryKeys.Values); } }
		/// <summary>
		/// Indique le nom de la table cible.
		/// </summary>
		public string TableName { get { return tableName; } }
		///<summary>
		///Indique que l'instance sera automatiquement inclue dans la transaction courante!
		///</summary>
		public bool IncludeTansaction { get { return includeTansaction; } }
		/// <summary>
		/// Type de klasse!
		/// </summary>
		public Type TypeManagerPrimaryKey { get { return typeManagerPrimaryKeys; } }
		/// <summary>
		/// Indique qu'un gestionnaire de clefs primaires est défini!
		/// </summary>
		public bool IsPKManager { get { return typeManagerPrimaryKeys != null; } }
		/// <summary>
		/// IITCMapChamp correspondant à la clef primaire de type autoincrement!
		/// </summary>
		public IITCMapChamp AutoPrimaryKey { get { return autoPrimaryKey; } }
		/// <summary>
		///Indique que une clef primaire de type autoincrement existe!
		/// </summary>
		public bool IsAutoPK { get { return autoPrimaryKey != null; } }
		/// <summary>
		/// Retourne l'ensemble des ITCPrimaryKey!
		/// </summary>
		public ITCPrimaryKey[] PrimaryKeys { get { return CollectionUtils.CopyToArray<ITCPrimaryKey>(primaryKeys.Values); } }
		/// <summary>
		/// Libération du contenue.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();
			// PrimaryKeys returns a copied array, so disposing each key does not modify the
			// hashtable while it is being enumerated.
			foreach(ITCPrimaryKey key in PrimaryKeys)
				key.Dispose();
		}
		private IITCManagerPrimaryKeys NewManagerPrimaryKey()
		{ return (IITCManagerPrimaryKeys)ClassUtils.NewInstance(typeManagerPrimaryKeys); }

		/// <summary>
		/// Affectation des valeur de la clef sur une requete via les paramètres
		/// </summary>
		/// <param name="instance"></param>
		/// <param name="requete"></param>
		internal void SetValuesParametre(object instance, IITCSQLCommande requete)
		{
			try
			{
				foreach(ITCPrimaryKey key in PrimaryKeys)
				{
					// On insert, auto-increment keys get no parameter value because the database
					// assigns them; every other request type binds all keys.
					if (requete.TypeRequete != ITCTypeRequete.tr_Insert)
						requete.Parametres.ColName_SetValue(key.Name, key.GetValueKey<object>(instance));
					else
						if (!key.MapObjet.AutoPK)
							requete.Parametres.ColName_SetValue(key.Name, key.GetValueKey<object>(instance));
				}
			}
			catch (Exception x)
			{
				throw x;
			}
		}
		internal void NewPrimaryKey(object instance, ITCManagerDriver managerDriver)
		{
			try
			{
				// The generator is created per call and disposed right after producing the keys,
				// so no generator state survives between inserts.
				using(IITCManagerPrimaryKeys generator = NewManagerPrimaryKey())
					generator.NewKey(instance, this, managerDriver);
			}
			catch(Exception x)
			{
				// With no manager type, NewInstance fails first; the null check turns that into a
				// message saying no key manager is defined.
				if (typeManagerPrimaryKeys == null)
					throw new ITCException("Impossible de générer les clefs primaires! Aucun ManagerPrimaryKey défini!", x);
				else
					throw new ITCException("Exception levée lors de la génération des clefs primaires!", x);
			}
		}
		/// <summary>
		/// Ajout d'une clef primaire lors du parcours des attributs sur la classe!
		/// </summary>
		/// <param name="mapObject">Information IITCMapChamp sur la clef primaire courante.</param>
		internal void AddPk(IITCMapChamp mapObject)
		{
			if (mapObject.AutoPK)
				autoPrimaryKey = mapObject;
			// Adding a second field with the same column identifier replaces the earlier key
			// instead of adding a duplicate.
			primaryKeys[MapClassUtils.BuildIdentifMap(mapObject.SqlFieldName)] = new ITCPrimaryKey(mapObject);
		}
		/// <summary>
		/// Énumérateur
		/// </summary>
		/// <returns>IEnumerator</returns>
		public IEnumerator GetEnumerator()
		{
			// Hashtable order is not insertion order, so callers must not rely on the order in
			// which keys are enumerated.
			foreach(DictionaryEntry entry in primaryKeys)
			{
				yield return entry.Value;
			}
		}
		/// <summary>
		/// Retoune la valeur de la clef primaire!
		/// </summary>
		/// <typeparam name="T">Retourn type</typeparam>
		/// <param name="in_Instance">Object cible</param>
		/// <param name="nameChamp">Nom du champ du PmoringMap</param>
		/// <returns>Retourne la valeur de la clef primaire.</returns>
		public T GetValueKey<T>(object in_Instance, string nameChamp)
		{
			// An unknown field name yields null here, and the resulting NullReferenceException is
			// reported below as a field not found.
			ITCPrimaryKey pk = (ITCPrimaryKey)primaryKeys[MapClassUtils.BuildIdentifMap(nameChamp)];
			try
			{
				return pk.GetValueKey<T>(in_Instance);
			}
			catch (Exception x)
			{
				// The checks run in this order so a missing field is reported before a null
				// instance, and only then a generic read failure.
				if (pk == null)
					throw new ITCException("Impossible de lire la valeur, Champ non trouvé : " + nameChamp, x);
				else
					if (in_Instance == null)
					throw new ITCException("Impossible de lire la valeur dans ce context( Nom du champ : " + nameChamp + " )!", x);
				else
					throw new ITCException("Exception levée lors de la lecture de la valeur de la clef (Nom du champ : " + nameChamp + " )!", x);
			}
		}
		/// <summary>
		/// Affecte la valeur de la clef primaire!
		/// </summary>
		/// <param name="in_Instance">Object cible</param>
		/// <param name="nameChamp">Nom du champ du PmoringMap</param>
		/// <param name="valeur">Valeur à affecter</param>
		/// <typeparam name="T">Type de la clef.</typeparam>
		public void SetValueKey<T>(object in_Instance, string nameChamp, T valeur)
		{
			// As for reading, a missing column leaves pk null and the error is translated in the
			// catch block.
			ITCPrimaryKey pk = (ITCPrimaryKey)primaryKeys[MapClassUtils.BuildIdentifMap(nameChamp)];
			try
			{
				pk.SetValueKey<T>(in_Instance, valeur);
			}
			catch (Exception x)
			{
				if (pk == null)
					throw new ITCArgumentException("Impossible d'affecter la valeur, Champ non trouvé : " + nameChamp, x);
				else if (in_Instance == null)
					throw new ITCArgumentException("Impossible d'affecter la valeur dans ce context (Nom du champ : " + nameChamp + " )!", x);
				else
					throw new ITCArgumentException("Exception levée lors de l'affectation de la valeur de la clef (Nom du champ : " + nameChamp + " )!", x);
			}
		}
		internal ITCPrimaryKeys(string NomTable, bool IncludeTransaction, Type ManagerPrimaryKeys)
		{
			tableName = NomTable;
			includeTansaction = IncludeTransaction;
			typeManagerPrimaryKeys = ManagerPrimaryKeys;
		}
	}

	/// <summary>
	/// Base classe des structures d'objects repository
	/// </summary>
	[Serializable]
	public abstract class ITCBaseAgregatMapClasse : ITCObject, IComparer<ITCBaseAgregatMapClasse>, IComparable
	{
		private readonly ITCMapClasse parentMapClasse;
		private readonly ITCMapClasse enfantMapClasse;
		private IITCMapChamp parentMapObjet;
		private readonly IITCMapChamp enfantMapObject;
		private readonly TypeCascade modeCascade;
		private readonly string parent_Champ;
		private readonly string enfant_Champ;

		/// <summary>
		/// Indique le type de la propriété!
		/// </summary>
		public abstract TypeMappage DefMappage { get; }
		/// <summary>
		/// IITCMapClasse du object parent!
		/// </summary>
		public IITCMapChamp ParentMapObjet
		{
			get
			{
				// The parent field is resolved lazily on first access, unlike the child field,
				// which is resolved and checked in the constructor.
				if (parentMapObjet == null)
					parentMapObjet = GetParentMapObject();
				return parentMapObjet;
			}
		}

		/// <summary>
		/// IITCMapClasse du object enfant!
		/// </summary>
		public IITCMapChamp EnfantMapObject
		{
			get
			{
				return enfantMapObject;
			}
		}

		/// <summary>
		/// ITCMapClasse du object parent (TMapClasse)!
		/// </summary>
		public ITCMapClasse ParentMapClasse
		{
			get
			{
				return parentMapClasse;
			}
		}
		/// <summary>
		/// ITCMapClasse du object enfant (TMapClasse)!
		/// </summary>
		public ITCMapClasse EnfantMapClasse
		{
			get
			{
				return enfantMapClasse;
			}
		}
		/// <summary>
		/// Nom du champ associé.
		/// </summary>
		public string Parent_Champ
		{
			get{return parent_Champ;}
		}

		/// <summary>
		/// Nom du champ associé.
		/// </summary>
		public string Enfant_Champ
		{
			get{return enfant_Champ;}
		}

		/// <summary>
		/// Mode (Cascade) de la NavigationProperty.
		/// </summary>
		public TypeCascade ModeCascade
		{
			get
			{
				return modeCascade;
			}
		}

		#region méthodes

		/// <summary>
		/// Retourne l'information du mapObjet Parent
		/// </summary>
		/// <returns>Retourn le typeof du mapObject Parent</returns>
		protected virtual IITCMapChamp GetParentMapObject()
		{
			return parentMapClasse[parent_Champ];
		}
		/// <summary>
		/// Retourne l'information du mapObjet enfant
		/// </summary>
		/// <returns>Retourn le typeof du mapObject enfant</returns>
		protected virtual IITCMapChamp GetEnfantMapObject()
		{
			return enfantMapClasse[enfant_Champ];
		}
		/// <summary>
		/// Erreur sur le Mappage
		/// </summary>
		/// <param name="Fonction">Fonction</param>
		/// <param name="mapClasse">IITCMapClasse concernée</param>
		/// <param name="nomChamp">Nom du champs associé</param>
		protected void ErreurMappage(string Fonction, ITCMapClasse mapClasse, string nomChamp)
		{
			throw new ITCArgumentException(Fonction+ "," + STRUtils.Format("Le champ {0} de la table {1} n'est pas mappé sur la classe {2}!",new object[]{nomChamp, mapClasse.TableName, mapClasse.MapType.FullName}));
		}

		#endregion

		/// <summary>
		/// Libération des ressources.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();
			// Disposal cascades to the child map class only; the parent map class is left alone
			// because it owns this aggregate.
			enfantMapClasse.Dispose();
		}
		#region Constructeurs
		/// <summary>
		/// Constructeur de la classe ITCBaseAgregatMapClasse.
		/// </summary>
		/// <param name="ParentMapClasse">IITCMapClasse à utiliser pour la source (doit être associé à la source).</param>
		/// <param name="EnfantMapClasse">IITCMapClasse à utiliser pour la cible (doit être associé à la cible).</param>
		/// <param name="ModeCascade">Mode de gestion des objets en Cascade.</param>
		/// <param name="Enfant_Champ">Nom du champ associé à la source.</param>
		/// <param name="Parent_Champ">Nom du champ associé à la cible.</param>
		protected ITCBaseAgregatMapClasse(ITCMapClasse ParentMapClasse, ITCMapClasse EnfantMapClasse, TypeCascade ModeCascade, string Enfant_Champ, string Parent_Champ)
			:base()
		{
			parentMapClasse = ParentMapClasse;
			enfantMapClasse = EnfantMapClasse;
			enfant_Champ = Enfant_Champ;
			parent_Champ = Parent_Champ;
			modeCascade = ModeCascade;
			// This virtual call runs while the constructor is still executing, so an override sees
			// derived-class fields not yet initialised.
			enfantMapObject = GetEnfantMapObject();
			// ErreurMappage always throws, so a child field that is not mapped aborts
			// construction.
			if (enfantMapObject == null)
				ErreurMappage("ITCBaseAgregatMapClasse", EnfantMapClasse, enfant_Champ);
		}

	#endregion

	/// <summary>
	/// Comparaison des ITCBaseAgregatMapClasse entre eux!
	/// </summary>
	/// <param name="x">Agregat 1</param>
	/// <param name="y">Agregat 2</param>
	/// <returns>Le résultat de la comparaison bool</returns>
	public virtual int Compare(ITCBaseAgregatMapClasse x, ITCBaseAgregatMapClasse y)
	{
		// Ordering uses the numeric mapping kind only, so aggregates sort as tm_Agregat (2), then
		// tm_Union (4), then tm_ListeOM (8); equal kinds compare as 0.
		return ((int)x.DefMappage).CompareTo((int)y.DefMappage);
	}

		/// <summary>
		/// Comparaison des ITCBaseAgregatMapClasse entre eux!
		/// </summary>
		/// <param name="obj">Object comparé</param>
		/// <returns>Le résultat de la comparaison bool</returns>
		public int CompareTo(object obj)
		{
			try
			{
				return Compare(this, (ITCBaseAgregatMapClasse)obj);
			}
			catch (Exception x)
			{
				// A null argument makes Compare fail on y.DefMappage; a wrong type fails at the
				// cast; both are reported with distinct exceptions.
				if (obj == null)
					throw new ITCArgNullException("Instance à null", x);
				else
					throw new ITCArgumentException("Exeception levée lors de la comparaison vérifier le type : ITCBaseAgregatMapClasse --> " + obj.GetType().Name, x);
			}
		}
	}

	/// <summary>
	///  Liste d'ITCMapAgregat uniquement!
	/// </summary>
	[Serializable]
	internal class ListAgregaMapClass:List<ITCBaseAgregatMapClasse>
	{
		/// <summary>
		/// The filter is held in a field because the FindAll predicate takes one argument; this
		/// makes FindAgregatMapClasse non-reentrant across threads.
		/// </summary>
		private TypeMappage filtreCourrant = TypeMappage.tm_All;
		#region Constructeurs

		internal ListAgregaMapClass():base()
		{
		}
		internal ListAgregaMapClass(int capacite):base(capacite)
		{
		}
		internal ListAgregaMapClass(IEnumerable<ITCBaseAgregatMapClasse> collection):base(collection)
		{
		}

		#endregion
		private bool FindAgregatMapClasse(ITCBaseAgregatMapClasse amc)
		{
			// Any overlapping flag matches, so tm_All selects every aggregate and a combined
			// filter selects the union of kinds.
			return (amc.DefMappage & filtreCourrant) != 0;
		}
		internal void ClearAndDispose()
		{
			CollectionUtils.ClearAndDispose<ITCBaseAgregatMapClasse>(this);
		}

		/// <summary>
		/// Retourne la liste des IITCMapClasse type ITCMapAgregat!
		/// </summary>
		/// <param name="filtre">Filtre de selection</param>
		/// <returns>La Liste des ITCBaseAgregatMapClasse</returns>
		/// <remarks>Les paramètres ETendueRecherche.ToutLesObjets et TypeMappage.tm_Agregat sont reservés a l'usage interne!</remarks>
		public List<ITCBaseAgregatMapClasse> FindAgregatMapClasse(TypeMappage filtre)
		{
			try
			{
				filtreCourrant = filtre;
				return FindAll(FindAgregatMapClasse);
			}
			finally
			{filtreCourrant = TypeMappage.tm_All;}
		}
	}

	/// <summary>
	/// Agregat objet qui designe un OneToMany
	/// </summary>
	[Serializable]
	public class ITCAgregatListMapClasse:ITCBaseAgregatMapClasse
	{
		private readonly IITCMapChamp mapListAgregat;
		/// <summary>
		/// IITCMapChamp concernée sur la classe parent!
		/// </summary>
		public IITCMapChamp MapListAgregat
		{
			get { return mapListAgregat; }
		}
		/// <summary>
		/// Type de mappage! Ou definition du type de proprieté!
		/// </summary>
		public override TypeMappage DefMappage
		{
			get
			{
				return TypeMappage.tm_ListeOM;
			}
		}
		internal ITCAgregatListMapClasse(IITCMapChamp MapListAgregat, ITCMapClasse ParentMap, ITCMapClasse MapChild, ListMapFieldAttribute ListMapInfos)
			: base(ParentMap, MapChild, ListMapInfos.ModeCascade, ListMapInfos.EnfantChamp, ListMapInfos.ParentChamp)
		{
			mapListAgregat = MapListAgregat;
			// The property type must implement IITCListQuery; otherwise the mapping is rejected at
			// construction.
			if (!ClassUtils.CheckInterface(mapListAgregat.TypeofData, "IITCListQuery"))
				throw new ITCInvalidCastException("IITCListQuery");
		}
	}
	/// <summary>
	/// Agregat de type Hierarchique
	/// </summary>
	[Serializable]
	public class ITCAgregatMapClasse:ITCBaseAgregatMapClasse
	{
		private readonly IITCMapChamp mapAgregat;

		private readonly bool createInstanceIsNull;
		private readonly TypeSQLJoin overrideTypeSQLJoin;
		/// <summary>
		/// Contient le type de join correspondant à OverridingSQLJoinMode.OverridingSQLJoin
		/// </summary>
		public TypeSQLJoin OverrideTypeSQLJoin
		{
			get
			{
				return overrideTypeSQLJoin;
			}
		}
		/// <summary>
		/// Creer une instance de MapAgregat quand cette dernière vaut null, sinon ne traite pas!
		/// </summary>
		public bool CreateInstanceIsNull
		{
			get { return createInstanceIsNull; }
		}
		/// <summary>
		/// IITCMapChamp associée sur la classe parent!
		/// </summary>
		public IITCMapChamp MapAgregat
		{
			get { return mapAgregat; }
		}
		/// <summary>
		/// Indique la definition des mappages!
		/// </summary>
		public override TypeMappage DefMappage
		{
			get
			{
				return TypeMappage.tm_Agregat;
			}
		}
		/// <summary>
		/// Libération
		/// </summary>
		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();
			// The parent field of this aggregate is freed in addition to the child map class
			// disposed by the base.
			ClassUtils.FreeObject(mapAgregat);
		}
		#region Constructeurs

		internal ITCAgregatMapClasse(IITCMapChamp MapAgregat, ITCMapClasse ParentMap, ITCMapClasse mapChild, AgregatMapInfosAttribute agregatMapInfos)
			: base(ParentMap, mapChild , agregatMapInfos.ModeCascade, agregatMapInfos.EnfantChamp, agregatMapInfos.ParentChamp)
		{
			mapAgregat = MapAgregat;
			createInstanceIsNull = agregatMapInfos.CreateInstanceIsNull;
			overrideTypeSQLJoin= agregatMapInfos.OverrideTypeSQLJoin;
		}

		#endregion
	}

	/// <summary>
	/// Association d'un champ entre la classe principal et la classe de filtrage dans un OverrideWhereAnd ou OverrideWhereOr
	/// </summary>
	[Serializable]
	public class ITCOverrideMapClasse:ITCObject
	{
		private readonly bool overrideToJoin;
		private readonly TypeCascade modeCascade;
		private readonly TypeSQLJoin overrideTypeSQLJoin;
		private readonly ParametreOverrideSQLListe paramOverrideSQLListe;
		private readonly ITCMapClasse baseMapClasse;
		private readonly ITCMapClasse overrideMapClasse;
		private readonly IITCMapChamp mapObjetLiaisonBaseClasse;
		private readonly IITCMapChamp mapObjetLiaisonOverrideClasse;
		/// <summary>
		/// Nom du champ pour associer la classe de filtrage!
		/// </summary>
		public string NameSQLLiaisonBaseClasse
		{
			get { return mapObjetLiaisonBaseClasse.SqlFieldName; }
		}
		/// <summary>
		/// SqlColumnName pour associer la classe de filtrage!
		/// </summary>
		public string NameSQLLiaisonOverrideClasse
		{
			get { return mapObjetLiaisonOverrideClasse.SqlFieldName; }
		}
		/// <summary>
		/// Indique si la surcharge doit utiliser un InnerJoin!
		/// </summary>
		public bool OverrideToJoin
		{
			get { return overrideToJoin; }
		}
		/// <summary>
		/// Indique le type de cascade!
		/// </summary>
		public TypeCascade ModeCascade
		{
			get { return modeCascade; }
		}
		/// <summary>
		/// Indique le type de join à utiliser!
		/// </summary>
		public TypeSQLJoin OverrideTypeSQLJoin
		{
			get { return overrideTypeSQLJoin; }
		}
		/// <summary>
		/// Parametre de surchage ITCClasseFiltrageListeAttribut!
		/// </summary>
		public ParametreOverrideSQLListe ParamOverrideSQLListe
		{
			get { return paramOverrideSQLListe; }
		}

		/// <summary>
		/// Information sur la classe principale!
		/// </summary>
		public ITCMapClasse BaseMapClasse
		{
			get { return baseMapClasse; }
		}
		/// <summary>
		/// Information sur la classe de surcharge du filtre!
		/// </summary>
		public ITCMapClasse OverrideMapClasse
		{
			get { return overrideMapClasse; }
		}

		/// <summary>
		/// IITCMapChamp de la classe principale!
		/// </summary>
		public IITCMapChamp MapObjetLiaisonBaseClasse
		{
			get { return mapObjetLiaisonBaseClasse; }
		}
		/// <summary>
		/// IITCMapChamp de la classe de filtrage!
		/// </summary>
		public IITCMapChamp MapObjetLiaisonOverrideClasse
		{
			get { return mapObjetLiaisonOverrideClasse; }
		}

		/// <summary>
		/// Nom du champ dans la classe principale!
		/// </summary>
		public string NameLiaisonBaseClasse
		{
			get {return mapObjetLiaisonBaseClasse.Name;}
		}

		/// <summary>
		/// Libération de la classe courante!
		/// </summary>
		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();
			// Here disposal cascades to the base map class, not to the override map class.
			baseMapClasse.Dispose();
		}
		internal ITCOverrideMapClasse(ITCMapClasse OverrideMapClasse, ITCMapClasse BaseMapClasse, OverrideMapInfosORAttribute InfosOverrideMap)
		{
			modeCascade = InfosOverrideMap.ModeCascade;
			overrideToJoin = InfosOverrideMap.OverrideToJoin;
			overrideTypeSQLJoin = InfosOverrideMap.OverrideTypeSQLJoin;
			paramOverrideSQLListe = InfosOverrideMap.ParamOverrideSQLListe;
			baseMapClasse = BaseMapClasse;
			overrideMapClasse = OverrideMapClasse;
			// The link field is looked up by member name on the base class; a missing name is
			// reported before the override side is resolved.
			mapObjetLiaisonBaseClasse = baseMapClasse[InfosOverrideMap.NameLiaisonBaseClasse];
			if (mapObjetLiaisonBaseClasse == null)
				throw new ITCArgumentException("La propriétée/Champ(Field) " + InfosOverrideMap.NameLiaisonBaseClasse + " de la classe " + baseMapClasse.MapType.Name + " n'existe pas!");
			try
			{
				// The matching field on the override class is found from its SQL column name
				// through the base field.
				mapObjetLiaisonOverrideClasse = mapObjetLiaisonBaseClasse.MapLiaison(InfosOverrideMap.NameSQLLiaisonOverrideClasse, OverrideMapClasse);
			}
			catch (Exception x)
			{
				throw x;
			}
		}
	}

}
