using System;
using System.Runtime.Serialization;
using System.Data;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;

#pragma warning disable CS1591

namespace IxdeNia.Sys.ITCData.Data.Expression
{
    /// <summary>
    /// Critère (expression de comparaison entre un nom de champ, propriété et une valeur) de champ mappé
    /// </summary>
    [Serializable]
    public abstract class ITCMapChampExpression:ITCAbstractCritere,ISerializable,IDeserializationCallback,Interfaces.IITCMapChampExpression
    {
#region fields membres

		private int? id = null;

		/// <summary>
		/// Key under which the assembly-qualified type name of a serialized value is stored, so
		/// "Val" has its type under "TypeOf.Val".
		/// </summary>
		private const string cst_TypeOfVal = "TypeOf.{0}";
		/// <summary>
		/// Marker written both as the value and as its type name when a serialized value is null;
		/// IsNull compares against it without regard to case.
		/// </summary>
		private const string cst_SValue_TypeofValeurNull = "null";

        protected internal const string cst_SValue_NameFieldOrProperty = "NameFieldOrProperty";
        protected internal const string cst_SValue_IsDefine = "IsDefine";
		protected internal const string cst_SValue_SQLChampNonDefini = "SQLChampNonDefini";
		protected internal const string cst_SValue_TypeofChampMapIsJointure = "Typeof.ChampMap.IsJointure";
		protected internal const string cst_SValue_TypeofClasseMap = "Typeof.ClasseMap";
        protected internal const string cst_SValue_TypeofChampMap = "Typeof.ChampMap";
        protected internal const string cst_SValue_Identif="IDENTIF";
		protected internal const string cst_SValue_IdParameter = "IDParameter";

		/// <summary>
		/// Informations de sérialisation conservées pour la restauration
		/// </summary>
		private SerializationInfo _MInfo;

		/// <summary>
		/// Classe mappée utilisée dans l'expression
		/// </summary>
		[NonSerialized]
		private ITCMapClasse _MapClasse;
		/// <summary>
		/// nom du champ ou propriété (dans la Map) à utiliser dans l'expression
		/// </summary>
		[NonSerialized]
		private string _NameFieldOrProperty;
		/// <summary>
		/// Champ mappé à comparé
		/// </summary>
		[NonSerialized]
		private IITCMapChamp _MapChamp;

        /// <summary>
        /// indique si le champ mappé est une jointure de collection
        /// </summary>
        [NonSerialized]
		private bool isJointure = false;

        /// <summary>
        /// nom d'un paramètre unique au sein de l'expression pour une classe
        /// </summary>
        private string identif = null;

		/// <summary>
		/// Nom du paramètre SQL formaté par le dialecte
		/// </summary>
		private string _SQLNameParam;

#endregion


		/// <summary>
		/// Placeholder wrapping the raw field name in hashes, so an unresolved field shows up in
		/// the SQL text instead of being silently dropped.
		/// </summary>
		internal const string Format_SQLNonDefini = "#{0}#";
		internal const string Format_SQLNameChamp = "{0}.{1}";

		/// <summary>
		/// Création des paramétres en cas de besoin
		/// </summary>
		/// <param name="in_Context">Gestionnaire de base du contexte de la génération </param>
		/// <returns>Paramètres de Connexion OLEDb</returns>
		protected abstract IDbDataParameter[] DoDBParametres(ITCManagerDriver in_Context);

		internal static string BuildNameSQLChamp(IITCMapChamp in_MapChamp)
		{
			// A field counts as a join only when it implements IITCMapChampJoin; this decides
			// which table prefixes the column.
			return ITCMapChampExpression.BuildNameSQLChamp(in_MapChamp,in_MapChamp is Data.GMap.Interfaces.IITCMapChampJoin);
		}

		internal static string BuildNameSQLChamp(IITCMapChamp in_MapChamp,bool in_IsJointure)
		{
		    // For a join the column belongs to the child table, so the child alias is preferred
		    // and the child table name is the fallback; for example alias "E" and field "NOM" give
		    // "E.NOM".
		    if (in_IsJointure)
			{
				Data.GMap.Interfaces.IITCMapChampJoin mapChampJoin = (Data.GMap.Interfaces.IITCMapChampJoin)in_MapChamp;
				if (!STRUtils.IsNullOrEmpty(mapChampJoin.Owner.AliasTableEnfant))
					return STRUtils.Format(ITCMapChampExpression.Format_SQLNameChamp,new object[2] {mapChampJoin.Owner.AliasTableEnfant,in_MapChamp.SqlFieldName});
				return STRUtils.Format(ITCMapChampExpression.Format_SQLNameChamp,new object[2] {mapChampJoin.Owner.TableEnfant,in_MapChamp.SqlFieldName});
			}
			// A plain field is prefixed with its owner's table name, giving
			// "TableName.SqlFieldName".
			return STRUtils.Format(ITCMapChampExpression.Format_SQLNameChamp,new object[2] {in_MapChamp.Owner.TableName, in_MapChamp.SqlFieldName});
		}

        
        /// <summary>
        /// Constructeur pour Serialisation
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected ITCMapChampExpression(SerializationInfo info, StreamingContext context)
        {
            // Only the info is kept here; the fields are read back in OnDeserialization, once the
            // whole object graph has been restored.
            _MInfo = info;
	        this.id = null;
        }
        
		/// <summary>
		/// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
		/// </summary>
		/// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
		/// <param name="id">un nom de paramètre unique au sein de l'expression pour une classe</param>
		protected ITCMapChampExpression(string in_NameForP, int? id) : this(in_NameForP)
		{
			// The id goes into the parameter name, so two expressions on the same field in one
			// query do not share a parameter name.
			this.id = id;
		}


		/// <summary>
		/// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
		/// </summary>
		/// <param name="in_TypeMap">Type de la classe à utiliser dans l'expression</param>
		/// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
		/// <param name="id">un nom de paramètre unique au sein de l'expression pour une classe</param>
		protected ITCMapChampExpression(Type in_TypeMap, string in_NameForP, int? id) : this (in_TypeMap, in_NameForP)
		{
			this.id = id;
            
		}

        /// <summary>
        ///  Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary> 
        /// <param name="in_MapChamp">Champ à base d'expression</param> 
		/// <param name="id">un nom de paramètre unique au sein de l'expression pour une classe</param>
        protected ITCMapChampExpression(IITCMapChamp in_MapChamp, int? id) : this(in_MapChamp)
        {
			this.id = id;
			
        }

		
        /// <summary>
		/// Constructeur pour saisie d'expression en cas de serialisation personnalisée
		/// </summary>
		/// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
		protected ITCMapChampExpression(string in_NameForP)
        {
            // With only a name the expression is left undefined, and the mapped class is resolved
            // later by Get_DBParametres.
            _NameFieldOrProperty = in_NameForP;
	        this.id = null;
	        identif = _NameFieldOrProperty;
        }

		/// <summary>
		/// Constructeur pour saisie d'expression en cas de serialisation personnalisée
		/// </summary>
		/// <param name="in_TypeMap">Type de la classe à utiliser dans l'expression</param>
		/// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
		protected ITCMapChampExpression(Type in_TypeMap, string in_NameForP)
        {
            // Init throws if the type has no mapping or the field is not found in it, so a bad
            // name fails at construction time.
            Init(MapClassUtils.MapClasse(in_TypeMap),in_NameForP);
            identif = _NameFieldOrProperty;
	        this.id = null;
        }

        /// <summary> 
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary> 
        /// <param name="in_MapChamp">Champ à base d'expression</param> 
        protected ITCMapChampExpression(IITCMapChamp in_MapChamp)
        {
            _MapChamp = in_MapChamp;
            // The owner must be an ITCMapClasse; otherwise this cast throws.
            _MapClasse = (ITCMapClasse)in_MapChamp.Owner;
            _NameFieldOrProperty = _MapChamp.Name;
            isJointure = _MapChamp is IITCMapChampJoin;
	        this.id = null;
	        identif   = _NameFieldOrProperty;

        }

        /// <summary> 
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary>
        /// <param name="in_MapClasse">Classe à utiliser dans l'expression</param> 
        /// <param name="in_NameForP">Nom du champ ou de la collection(objet défini par l'attribut CollectionAttribute dans la classe mappée)</param>
        protected ITCMapChampExpression(ITCMapClasse in_MapClasse, string in_NameForP)
        {
            Init(in_MapClasse, in_NameForP);
	        this.id = null;
	        identif= _NameFieldOrProperty;
        }

        #region Implementation de ITCObject

        /// <summary>
        /// Identificateur du critère
        /// </summary>
        public override string Identif
        {
            get { return identif; }
            set { identif = value; }
        }

        #endregion

        #region Propriétés


        /// <summary>
        /// Used in place of the real column while no mapped class is known, giving "#Name#".
        /// </summary>
        protected string SQLChampNonDefini
		{
			get{ return STRUtils.Format(ITCMapChampExpression.Format_SQLNonDefini,new object[1]{_NameFieldOrProperty});}
		}
        
        /// <summary>
        /// Indique si la classe et le champ ou propriéte mappé sont définie
        /// </summary>
        public bool IsDefine 
        { 
            // Defined means that a mapped class has been set; the constructors and Init that set
            // it also set the field.
            get { return _MapClasse!=null; }
        }
        
        /// <summary>
        /// Classe utilisé dans l'expression on null si non défini
        /// </summary>
        public ITCMapClasse MapClasse
        {
            get { return _MapClasse; }
        }

        /// <summary>
        /// Champ mappé à comparé dans  l'expression on null si non défini
        /// </summary>
        public IITCMapChamp MapChamp
        {
            get { return _MapChamp; }
        }

        /// <summary>
        /// nom du champ ou propriété (dans la Map) à utiliser dans l'expression
        /// </summary>
        public string NameFieldOrProperty
        {
            get { return _NameFieldOrProperty; }
        }

        /// <summary>
        /// inidique si le champ mappé est une jointure de collection IITCMapChampJoin
        /// </summary>
        public bool IsJointure
        {
            get { return isJointure; }
        }
        /// <summary>
        /// Nom du champ en tenant compte d'une jointure s'il s'agit d'une IITCMapChampJoin forme:NomTableMetierTable ou en fonction du nom spécifié dans l'attribut
        /// </summary>
        public string SQLNameChamp
		{
			get{ return BuildSQLChamp();}
		}

        /// <summary>
        /// Nom du champ SQL SANS le nom de la table 
        /// </summary>
        public string SQLInnerNameChamp
		{
			get {
                if (IsDefine)
                {
                    return _MapChamp.SqlFieldName;
                }
                else
                {
                    return SQLChampNonDefini;
                }     
            }
		}


        
		/// <summary>
		/// Nom du paramétre
		/// </summary>
		public string SQLNameParam
		{
			// Before Get_DBParametres runs, the name is built from the type name and the column
			// without dialect formatting or id, so it can differ from the name actually sent.
			get { return _SQLNameParam ?? GetType().Name+SQLInnerNameChamp;}
		}
        #endregion



#region Private Methods

		/// <summary>
		/// Validates its arguments and resolves the field, throwing when the field is missing from
		/// the class; isJointure is recomputed from the field found.
		/// </summary>
		private void Init(ITCMapClasse in_MapClasse, string in_NameForP)
        {
            if (in_MapClasse == null)
                throw new ITCArgNullException("in_MapClasse n'est pas défini!");
            if (STRUtils.IsNullOrEmpty(in_NameForP))
                throw new ITCArgNullException("in_NameForP n'est pas défini!");
            
            _NameFieldOrProperty = in_NameForP;
            _MapClasse = in_MapClasse;
            _MapChamp = _MapClasse.FindMapObject(_NameFieldOrProperty);
            if (_MapChamp == null)
                throw new MapChampExpressionException("Le champ " + in_NameForP + " n'a pas été trouvé dans la classe Mappée " + in_MapClasse.MapType.FullName + " pour l'expression " + GetType().FullName);
            isJointure = _MapChamp is IITCMapChampJoin;
        }

		private string BuildSQLChamp() => IsDefine?BuildNameSQLChamp(_MapChamp, IsJointure): SQLChampNonDefini;
#endregion

#region Public Methods

		/// <summary>
		/// Transforme une expression en liste de paramètres de connexion OLEDB de base de donnée en tenant compte du contexte
		/// rend un tableau de paramètre vide(aucun élément) s'il ne contient pas de paramètre mais jamais null
		/// </summary>
		/// <param name="in_MapClasse">Classe mappée à utiliser(le champ est déjà défini dans ce cas)</param>
		/// <param name="in_Context">Gestionnaire de base du contexte de la génération </param>
		/// <returns>Paramètres de Connexion OLEDb</returns>
		public override IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context)
        {
			// The parameter name is formatted first, while the field may still be undefined, so
			// SQLInnerNameChamp can hold the "#Name#" placeholder; for example, NullExpression
			// with id 2 on column NOM gives NullExpression2NOM.
			if (id.HasValue)
				_SQLNameParam = in_Context.DBDialecte.FormatSQLNameParam(GetType().Name+id.Value.ToString()+SQLInnerNameChamp);
			else
				_SQLNameParam = in_Context.DBDialecte.FormatSQLNameParam(GetType().Name + SQLInnerNameChamp);
            // An undefined expression takes the caller's mapped class, which must be an
            // ITCMapClasse; this binds the expression permanently to that class.
            if(!IsDefine)
                Init((ITCMapClasse)in_MapClasse, _NameFieldOrProperty);
            return DoDBParametres(in_Context); 
        }

        #endregion

        #region surcharge
		protected SerializationInfo MInfo => _MInfo;

		/// <summary>
		/// Renvoi la valeur du valeur dans le SerializationInfo ou null  s'il s'agit d'une valeur null dans 
		/// le SerializationInfo en fonction du nom du type dans le critère ou renvoit null
		/// </summary>
		/// <typeparam name="T">Type de la valeur</typeparam>
		/// <param name="info">INFO</param>
		/// <param name="in_Name">valeur</param>
		/// <returns>valeur</returns>
		protected static T GetValue<T>(SerializationInfo info,string in_Name) => (T)ITCMapChampExpression.GetValue(info,in_Name);

		/// <summary>
		/// Renvoi la valeur du valeur dans le SerializationInfo ou null s'il s'agit d'une valeur null dans 
		/// le SerializationInfo en fonction du nom du type dans le critère  ou renvoit null
		/// </summary>
		/// <param name="info">INFO</param>
		/// <param name="in_Name">valeur</param>
		/// <returns>valeur</returns>
		protected static object GetValue(SerializationInfo info,string in_Name)
		{
			if(STRUtils.IsNullOrEmpty(in_Name))
				throw ITCMapChampExpression._NomObligatoire();
			// A value saved as null has no real type name, so null is returned without reading the
			// value entry.
			Type type = ITCMapChampExpression._GetTypeValue(info,in_Name);
			if(type!=null)
				return info.GetValue(in_Name,type);
			return null;
		} 

		/// <summary>
		/// Renvoi le type de la valeur dans le SerializationInfo en fonction du nom du type dans le critère  ou renvoit null
		/// </summary>
		/// <param name="info">INFO</param>
		/// <param name="in_Name">valeur</param>
		/// <returns>valeur</returns>
		protected static Type GetTypeValue(SerializationInfo info,string in_Name)
		{
			if(STRUtils.IsNullOrEmpty(in_Name))
				throw ITCMapChampExpression._NomObligatoire();
			return ITCMapChampExpression._GetTypeValue(info,in_Name);
		}

		/// <summary>
		/// Vérifie si la valeur en paramètre de type chaine (Valeur du type d'un paramètre) signale qu'il s'agit d'une valeur null
		/// </summary>
		/// <param name="ValueOfType">la valeur du SerializationInfo en fonction du nom du type dans le critère </param>
		/// <returns></returns>
		protected static bool IsNull(string ValueOfType) => STRUtils.IsNullOrEmpty(ValueOfType) || STRUtils.IdemTEXT(ValueOfType,ITCMapChampExpression.cst_SValue_TypeofValeurNull);

		/// <summary>
		/// Renvoi du nom de la clé qui représente une valeur de type d'un paramètre lors de la serialisation 
		/// contenu dans le SerializationInfo en tenant comptant du nom de la clé de SerializationInfo 
		/// </summary>
		/// <param name="in_Name">nom de la clé</param>
		/// <returns>nom selon le format de la clé de SerializationInfo permettant de désiriliser à nouveau</returns>
		protected static string GetNameOfTypeValue(string in_Name)
		{
			if(STRUtils.IsNullOrEmpty(in_Name))
				throw ITCMapChampExpression._NomObligatoire();
			return ITCMapChampExpression._GetNameOfTypeValue(in_Name);
		}

		/// <summary>
		/// Déclaration d'un valeur null d'un paramètre lors de la serialisation contenu dans le SerializationInfo
		/// </summary>
		/// <param name="info">INFO</param>
		/// <param name="in_Name">nom de la valeur associé à une valeur null</param>
		protected static void SetValueNull(SerializationInfo info,string in_Name)
		{
			if(STRUtils.IsNullOrEmpty(in_Name))
				throw ITCMapChampExpression._NomObligatoire();
			ITCMapChampExpression._SetValueNull(info,in_Name);
		}

		/// <summary>
		/// Déclaration d'une valeur d'un paramètre lors de la serialisation contenu dans le SerializationInfo
		/// </summary>
		/// <param name="info">INFO</param>
		/// <param name="in_Name">nom de la valeur</param>
		/// <param name="in_Value">valeur à déclarer (null possible)</param>
		protected static void SetValueObject(SerializationInfo info,string in_Name, object in_Value)
		{
			if(STRUtils.IsNullOrEmpty(in_Name))
				throw ITCMapChampExpression._NomObligatoire();
			// Every value is stored together with its type name, so GetValue can read it back with
			// the correct type.
			string nameOfTypeValue = ITCMapChampExpression._GetNameOfTypeValue(in_Name);
			if(in_Value!=null)
			{
				Type type = in_Value.GetType();
				// Non-serializable values are rejected here rather than failing later inside the
				// formatter.
				if (type.IsSerializable)
				{
					info.AddValue(in_Name,in_Value,type);
					info.AddValue(nameOfTypeValue,type.AssemblyQualifiedName);
				}
				else
					throw new SerializationException(STRUtils.Format("La valeur ({0} --> {1}) du critère n'est pas serialisable pour le critère du type {2}",new object[3]{in_Value.ToString(),type.AssemblyQualifiedName,""}));
			}
			else
				ITCMapChampExpression._SetValueNull(info,in_Name);
		}

		/// <summary>
		/// Renvoi le nom de la clé contenant le nom du type
		/// </summary>
		/// <param name="in_Name">valeur</param>
		/// <returns>nom</returns>
		private static string _GetNameOfTypeValue(string in_Name)=> STRUtils.Format(ITCMapChampExpression.cst_TypeOfVal,new object[1]{in_Name});

		/// <summary>
		/// Renvoi le type de la valeur contenu dans le SerializationInfo ou null si  s'il s'agit d'une valeur null dans 
		/// le SerializationInfo en fonction du nom du type dans le critère ou renvoit null
		/// </summary>
		/// <param name="info">INFO</param>
		/// <param name="in_Name">valeur</param>
		/// <returns>valeur</returns>
		private static Type _GetTypeValue(SerializationInfo info,string in_Name)
		{
			// GetString throws if the type key was never written, so each name read this way must
			// have been written by SetValueObject or SetValueNull.
			string ValueOfType = info.GetString(ITCMapChampExpression._GetNameOfTypeValue(in_Name));
			if(!ITCMapChampExpression.IsNull(ValueOfType))
				return TypeUtils.GetType(ValueOfType,false,false);
			return null;
		}

		/// <summary>
		/// Création d'une exception nomn null 
		/// </summary>
		/// <returns></returns>
		private static Exception _NomObligatoire()
	    {
		    return new ITCArgNullException("Nom du paramètre à serialisé est obligatoire!");
	    }

		/// <summary>
		/// Declare une valeur null pour la valeur 
		/// </summary>
		/// <param name="info">INFO</param>
		/// <param name="in_Name">valeur</param>
		private static void _SetValueNull(SerializationInfo info,string in_Name)
		{
			string str = STRUtils.Format(ITCMapChampExpression.cst_TypeOfVal,new object[1]{in_Name});
			// Both the value and its type key receive the null marker, so the value key still
			// exists when it is read back.
			info.AddValue(in_Name,ITCMapChampExpression.cst_SValue_TypeofValeurNull);
			info.AddValue(str,ITCMapChampExpression.cst_SValue_TypeofValeurNull);
		}

		/// <summary>
        /// Permet de gérer la sérialisation
        /// </summary>
        /// <param name="info">Information associé à la sérialisation</param>
        /// <param name="context">Description du contexte source et ciblé</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new ITCArgNullException("info (SerializationInfo) à null pour l'instance du type " + GetType().AssemblyQualifiedName);

            // The mapped class and field are not serialized; they are stored by type name and
            // field name and looked up again on restore.
            info.AddValue(cst_SValue_NameFieldOrProperty, NameFieldOrProperty);
            info.AddValue(cst_SValue_IsDefine,IsDefine);
			info.AddValue(cst_SValue_SQLChampNonDefini,SQLChampNonDefini);
			info.AddValue(cst_SValue_TypeofChampMapIsJointure, IsJointure);
			info.AddValue(cst_SValue_Identif, identif);
            if (IsDefine)
            {
                // Written only when the expression is defined; OnDeserialization reads these keys
                // only when IsDefine was true.
                info.AddValue(cst_SValue_TypeofClasseMap, MapClasse.MapType.AssemblyQualifiedName);
                info.AddValue(cst_SValue_TypeofChampMap, MapChamp.Name);
            }
			// Stored as a nullable int so that a missing id comes back as null rather than zero.
			info.AddValue(cst_SValue_IdParameter,id,typeof(int?));
		}

		/// <summary>
		/// Evénement appellé lorsque l'objet est entièrement restauré
		/// Utile pour l'achèvement de la restauration
		/// </summary>
		/// <param name="sender">Objet à l'origine de l'événement</param>
		public virtual void OnDeserialization(object sender)
        {
            // Only instances made by the serialization constructor have info here; calling this on
            // any other instance throws.
            if (_MInfo == null)
                throw new SerializationException("SerializationInfo est à null");
            _NameFieldOrProperty = MInfo.GetString(cst_SValue_NameFieldOrProperty);
            isJointure = MInfo.GetBoolean(cst_SValue_TypeofChampMapIsJointure);
	        this.identif = MInfo.GetString(cst_SValue_Identif);
            if (MInfo.GetBoolean(cst_SValue_IsDefine))
            {
	            // The type is resolved with throwing enabled, so a mapped class that cannot be
	            // found makes the restore fail.
	            this._MapClasse = MapClassUtils.MapClasse(TypeUtils.GetType(MInfo.GetString(cst_SValue_TypeofClasseMap),true,true));
		        // A field name missing from the class leaves _MapChamp null while IsDefine stays
		        // true.
		        _MapChamp = _MapClasse.FindMapObject(MInfo.GetString(cst_SValue_TypeofChampMap));
            }
			id = (int?) MInfo.GetValue(cst_SValue_IdParameter, typeof (int?));
        }

        
         #endregion

	}
    
}
