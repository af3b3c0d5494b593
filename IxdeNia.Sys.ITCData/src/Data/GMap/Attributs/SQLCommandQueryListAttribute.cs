/*
 * Lets a mapped class declare named DELETE or UPDATE commands that act on the rows matched by a
 * set of WHERE fields, and defines the exceptions raised when those fields cannot be found. A
 * usage gives a name and field names. SetWhereMapFields later binds them to an ITCMapClasse: it
 * resolves names to map fields, adds primary and segmented keys on request, collects fields marked
 * with SQLMandatoryFieldCommandListAttribute and checks that each required one is present.
 * BuildCommande and the field-array properties read dictionaries that only that binding creates.
 * The update variant adds a list of fields to set, with its own mandatory check.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;


using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    #region SQLCommandQueryListeException

    /// <summary>
    /// Base exception for this family of command attributes; catching it also catches the
    /// field-not-found case below.
    /// </summary>
    [Serializable]
    public class SQLCommandQueryListeException : ITCException
    {
        public SQLCommandQueryListeException() { }
        public SQLCommandQueryListeException(string message) : base(message) { }
        public SQLCommandQueryListeException(string message, Exception inner) : base(message, inner) { }
        protected SQLCommandQueryListeException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    #endregion SQLCommandQueryListeException

    #region SQLCommandQueryListeFieldNotFoundException

    /// <summary>
    /// Thrown by GetMapFields when a name matches no field of the map class; the message gives the
    /// field, the table and the mapped type.
    /// </summary>
    [Serializable]
    public class SQLCommandQueryListeFieldNotFoundException : SQLCommandQueryListeException
    {
        public SQLCommandQueryListeFieldNotFoundException() { }
        public SQLCommandQueryListeFieldNotFoundException(string message) : base(message) { }
        public SQLCommandQueryListeFieldNotFoundException(string message, Exception inner) : base(message, inner) { }
        protected SQLCommandQueryListeFieldNotFoundException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    #endregion SQLCommandQueryListeFieldNotFoundException

    #region SQLCommandQueryListeAttribute

    /// <summary>
    /// AllowMultiple is true, so one class can carry several commands, each with its own name and
    /// field list.
    /// </summary>
    [Serializable()]
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    abstract public class SQLCommandQueryListeAttribute : ITCBaseAttribute, ISQLCommandQueryListe
    {
        #region Constantes

        private const string STR_Name = "name";
        private const string STR_WhereFieldsIsEmpty = "whereFields is Empty";

        #endregion Constantes

        #region Attributs

        #region privé

        private string name;
        private string[] whereFields;
        private Boolean includePK;
        private Boolean includeSK;

        /// <summary>
        /// Both dictionaries are keyed by map field name and stay null until DoSetWhereMapFields
        /// runs.
        /// </summary>
        private Dictionary<string, IITCMapChamp> whereMapFields;
        private Dictionary<string, IITCMapChamp> mandatoryWhereFieldCommandList;

        #endregion privé

        #endregion Attributs

        #region Méthodes protégées

        internal abstract IITCSQLCommande BuildCommande(ITCMapClasse map, ITCManagerDriver managerDriver);

        /// <summary>
        /// Constraints are tested as bit flags, and a field is added only when they include
        /// WhereField; Dictionary.Add throws if the same name is added twice.
        /// </summary>
        protected internal virtual void DoMandatoryFieldCommandList(ConstraintsCommandListType constraints, IITCMapChamp mc)
        {
            if ((constraints & ConstraintsCommandListType.WhereField) == ConstraintsCommandListType.WhereField)
            {
                mandatoryWhereFieldCommandList.Add(mc.Name, mc);
            }
        }

        /// <summary>
        /// Builds the WHERE set in a fixed order: listed fields, then primary keys, then segmented
        /// keys. Names already present are skipped, so a key that was also listed by hand is not
        /// added twice.
        /// </summary>
        protected internal virtual void DoSetWhereMapFields(ITCMapClasse mapClass)
        {
            whereMapFields = GetMapFields(mapClass, whereFields);

            #region Ajout des Primary Keys

            if (includePK == true)
            {
                foreach (ITCPrimaryKey pk in mapClass.PrimaryKeys.PrimaryKeys)
                {
                    if (whereMapFields.ContainsKey(pk.MapObjet.Name) == false)
                    {
                        whereMapFields.Add(pk.MapObjet.Name, pk.MapObjet);
                    }
                }
            }
            #endregion Ajout des Primary Keys

            // Created before the loops because each SetMandatoryFieldCommandList call writes into
            // it through the possibly overridden DoMandatoryFieldCommandList.
            mandatoryWhereFieldCommandList = new Dictionary<string, IITCMapChamp>();
            #region Ajout des Segmented Key

            // Both branches visit every field of the map class to collect mandatory markers;
            // includeSK only adds the step that puts segmented-key fields into the WHERE set.
            if (includeSK)
            {
                foreach (IITCMapChamp mc in mapClass)
                {
                    if (mc.SegmentedKey == true)
                    {
                        if (whereMapFields.ContainsKey(mc.Name) == false)
                        {
                            whereMapFields.Add(mc.Name, mc);
                        }
                    }
                    SetMandatoryFieldCommandList(mc);
                }
            }
            else
            {
                foreach (IITCMapChamp mc in mapClass)
                {
                    SetMandatoryFieldCommandList(mc);
                }
            }
            #endregion Ajout des Segmented Key
        }

        /// <summary>
        /// Names every mandatory WHERE field, not just the missing ones, joined by ", ", for
        /// example "Mandatory field for the where clause : Id, Code".
        /// </summary>
        protected virtual string GetErrorMessageMandatoryFields()
        {
            return "Mandatory field for the where clause : " + STRUtils.ArrayStringToString(CollectionUtils.ToArray(mandatoryWhereFieldCommandList.Keys), ", ");
        }

        /// <summary>
        /// Runs after the keys were added, so a mandatory primary key is satisfied by IncludePK
        /// even when not listed; the first missing field throws
        /// SQLMandatoryFieldCommandListException.
        /// </summary>
        protected virtual void DoCheckMandatoryFields()
        {
            #region vérification des champs obligatoires
            foreach (KeyValuePair<string, IITCMapChamp> kvp in mandatoryWhereFieldCommandList)
            {
                if (ContainsWhereMapField(kvp.Value.Name) == false)
                {
                    throw new SQLMandatoryFieldCommandListException(GetErrorMessageMandatoryFields());
                }
            }
            #endregion vérification des champs obligatoires
        }

        /// <summary>
        /// Called from the base constructor. As a virtual call it runs the most derived override,
        /// so a subclass that returns true can declare a command without WHERE fields.
        /// </summary>
        protected virtual bool AutorizedEmptyWhereFields()
        {
            return false;
        }

        #endregion Méthodes protégées

        #region Méthodes internes

        #region MandatoryFieldCommandList

        /// <summary>
        /// Looks up SQLMandatoryFieldCommandListAttribute on the field's member and, when one is
        /// returned, passes its flags to DoMandatoryFieldCommandList; other fields are skipped.
        /// </summary>
        private void SetMandatoryFieldCommandList(IITCMapChamp mc)
        {
            SQLMandatoryFieldCommandListAttribute mfc = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<SQLMandatoryFieldCommandListAttribute, MemberInfo>(mc.MemberInfo);
            if (mfc != null)
            {
                DoMandatoryFieldCommandList(mfc.Constraints, mc);
            }
        }

        #endregion MandatoryFieldCommandList

        #region static

        /// <summary>
        /// Resolves each name with FindMapObject and keys the result by the map field's Name. An
        /// unknown name stops with SQLCommandQueryListeFieldNotFoundException. Two names that
        /// resolve to the same field make Dictionary.Add throw. An empty array gives an empty
        /// dictionary.
        /// </summary>
        internal static Dictionary<string, IITCMapChamp> GetMapFields(ITCMapClasse mapClass, string[] fields)
        {
            Dictionary<string, IITCMapChamp> retour = new Dictionary<string, IITCMapChamp>(fields.Length);

            foreach (string fieldName in fields)
            {
                IITCMapChamp mc = mapClass.FindMapObject(fieldName);
                if (mc != null)
                {
                    retour.Add(mc.Name, mc);
                }
                else
                {
                    throw new SQLCommandQueryListeFieldNotFoundException(fieldName + " : " + mapClass.TableName + "(" + mapClass.MapType.FullName + ")");
                }
            }
            return retour;
        }

        #endregion static

        #endregion Méthodes internes

        #region Propriétés

        #region publique

        #region ISQLCommandQueryListe

        /// <summary>
        /// Usable only after SetWhereMapFields; before that the dictionary is null.
        /// </summary>
        public IITCMapChamp[] MandatoryWhereFieldCommandList
        {
            get
            {
                return CollectionUtils.ToArray(mandatoryWhereFieldCommandList.Values);
            }
        }

        /// <summary>
        /// Entry point for binding. It resolves and collects the fields first, then checks the
        /// mandatory ones, because the check reads the sets built in the first step.
        /// </summary>
        internal void SetWhereMapFields(ITCMapClasse mapClass)
        {
            DoSetWhereMapFields(mapClass);
            DoCheckMandatoryFields();
        }

        #endregion ISQLCommandQueryListe

        public IITCMapChamp[] WhereMapFields
        {
            get
            {
                return CollectionUtils.ToArray(whereMapFields.Values);
            }
        }

        public Boolean IncludePK
        {
            get { return includePK; }
            set { includePK = value; }
        }

        public Boolean IncludeSK
        {
            get { return includeSK; }
            set { includeSK = value; }
        }
        
        public string Name { get { return name; } }
        public string[] WhereFields{ get { return whereFields; } }

        public Boolean ContainsWhereMapField(string fieldName)
        {
            return whereMapFields.ContainsKey(fieldName);
        }
        #endregion publique

        #region abstraite

        abstract public ITCTypeRequete CommandType
        {
            get;
        }

        #endregion abstraite

        #endregion Propriétés

        #region Constructeur

        /// <summary>
        /// A null or empty name throws ITCArgNullException. An empty WHERE list throws
        /// ITCArgumentException unless AutorizedEmptyWhereFields allows it. Because the parameter
        /// is params, a usage with only a name passes an empty array.
        /// </summary>
        protected internal SQLCommandQueryListeAttribute(string name, params string[] whereFields)
        {
            if (STRUtils.IsNullOrEmpty(name))
                throw new ITCArgNullException(STR_Name);
            if (CollectionUtils.IsElementArray(whereFields) == false && AutorizedEmptyWhereFields() == false)
                throw new ITCArgumentException(STR_WhereFieldsIsEmpty);
                
            this.name        = name;
            this.whereFields = whereFields;
        }

        #endregion Constructeur
    }
    

    #endregion SQLCommandQueryListeAttribute

    #region SQLDeleteCommandQueryListeAttribute
    
    /// <summary>
    /// DELETE variant: the WHERE fields, mandatory checks and key options all come from the base,
    /// and the base constructor rejects an empty WHERE list.
    /// </summary>
    [Serializable()]
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public sealed class SQLDeleteCommandQueryListeAttribute : SQLCommandQueryListeAttribute, ISQLDeleteCommandQueryListe
    {

        public override ITCTypeRequete CommandType
        {
            get
            {
                return ITCTypeRequete.tr_Delete;
            }
        }
        public SQLDeleteCommandQueryListeAttribute(string name, params string[] whereFields) : base(name, whereFields) { }

        internal override IITCSQLCommande BuildCommande(ITCMapClasse map, ITCManagerDriver managerDriver)
        {
            
            // Passes the resolved WHERE fields to ITCMapClasse.Build_DeleteListe, so
            // SetWhereMapFields must have run first.
            return ITCMapClasse.Build_DeleteListe(map, WhereMapFields, false, managerDriver);
        }
   }


    #endregion SQLDeleteCommandQueryListeAttribute

    #region SQLUpdateCommandQueryListeAttribute
    
    /// <summary>
    /// UPDATE variant: it adds the fields to set with their own mandatory list, allows an empty
    /// WHERE list, and passes DisableClauseWhere to the builder.
    /// </summary>
    [Serializable()]
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public sealed class SQLUpdateCommandQueryListeAttribute : SQLCommandQueryListeAttribute, ISQLUpdateCommandQueryListe
    {
        #region Attributs

        #region privé

        private string[] updateFields;
        private Dictionary<string, IITCMapChamp> updateMapFields;
        private Dictionary<string, IITCMapChamp> mandatoryUpdateFieldCommandList;

        #endregion privé

        #endregion Attributs

        #region Propriétés

        #region public

        public IITCMapChamp[] MandatoryUpdateFieldCommandList
        {
            get
            {
                return CollectionUtils.ToArray(mandatoryUpdateFieldCommandList.Values);
            }
        }

        public IITCMapChamp[] UpdateMapFields
        {
            get
            {
                return CollectionUtils.ToArray(updateMapFields.Values);
            }
        }

        #endregion public

        #region privé

        public string[] UpdateFields { get { return updateFields; } }

        private bool _DisableClauseWhere;

        public bool DisableClauseWhere
        {
            get { return _DisableClauseWhere; }
            set { _DisableClauseWhere = value; }
        }

        #endregion privé

        #region override

        public override ITCTypeRequete CommandType
        {
            get
            {
                return ITCTypeRequete.tr_Update;
            }
        }

        #endregion override

        #endregion propriétés

        #region Constructeur

        /// <summary>
        /// Splits on semicolons and drops empty entries, so "Nom;Prenom;" gives Nom and Prenom. A
        /// null or empty string throws ITCArgNullException, and a string of only separators such as
        /// ";;" throws ITCArgumentException.
        /// </summary>
        public SQLUpdateCommandQueryListeAttribute(string name, string updateFields, params string[] whereFields)
            : base(name, whereFields)
        {
            if (STRUtils.IsNullOrEmpty(updateFields))
                throw new ITCArgNullException("updateFields");
            string[] fields = STRUtils.StringToArrayString(updateFields, ";", StringSplitOptions.RemoveEmptyEntries);
            if (CollectionUtils.IsElementArray(fields) == false)
                throw new ITCArgumentException("updateFields is Empty");
            this.updateFields = fields;
        }


        /// <summary>
        /// Array form: the names are used as given, without splitting; a null or empty array throws
        /// ITCArgumentException.
        /// </summary>
        public SQLUpdateCommandQueryListeAttribute(string name, string[] updateFields, params string[] whereFields)
            : base(name, whereFields)
        {
            if (CollectionUtils.IsElementArray(updateFields) == false)
                throw new ITCArgumentException("updateFields is Empty");
            this.updateFields = updateFields;
        }
        #endregion Constructeur

        #region Méthodes protégées

        /// <summary>
        /// The update mandatory dictionary must exist before the base call, because the base loop
        /// calls the override below, which adds to it. Update fields are resolved last, under the
        /// same GetMapFields rules.
        /// </summary>
        protected internal override void DoSetWhereMapFields(ITCMapClasse mapClass)
        {
            mandatoryUpdateFieldCommandList = new Dictionary<string, IITCMapChamp>();
            base.DoSetWhereMapFields(mapClass);
            updateMapFields = GetMapFields(mapClass, updateFields);
        }

        /// <summary>
        /// With WhereField | UpadeField, one field goes into both lists, so it is required in the
        /// WHERE set and among the update fields.
        /// </summary>
        protected internal override void DoMandatoryFieldCommandList(ConstraintsCommandListType constraints, IITCMapChamp mc)
        {
            base.DoMandatoryFieldCommandList(constraints, mc);
            if ((constraints & ConstraintsCommandListType.UpadeField) == ConstraintsCommandListType.UpadeField)
            {
                mandatoryUpdateFieldCommandList.Add(mc.Name, mc);
            }
        }

        /// <summary>
        /// After the WHERE check, each mandatory update field must be among the resolved update
        /// fields; no keys are added to that set automatically.
        /// </summary>
        protected override void DoCheckMandatoryFields()
        {
            base.DoCheckMandatoryFields();
            foreach (KeyValuePair<string, IITCMapChamp> kvp in mandatoryUpdateFieldCommandList)
            {
                if (ContainsUpdateMapField(kvp.Value.Name) == false)
                {
                    throw new SQLMandatoryFieldCommandListException(GetErrorMessageMandatoryFields());
                }
            }
        }

        /// <summary>
        /// Appends the update list to the base WHERE text, so the message always names both lists.
        /// </summary>
        protected override string GetErrorMessageMandatoryFields()
        {
            StringBuilder sb = new StringBuilder(base.GetErrorMessageMandatoryFields());
            sb.AppendLine("Mandatory field for the update clause : " + STRUtils.ArrayStringToString(CollectionUtils.ToArray(mandatoryUpdateFieldCommandList.Keys), ", "));
            return sb.ToString();
        }

        protected override bool AutorizedEmptyWhereFields()
        {
            return true;
        }

        #endregion Méthodes protégées

        #region Méthodes publiques

        #region maps

        /// <summary>
        /// Passes DisableClauseWhere through together with the resolved update and WHERE fields.
        /// </summary>
        internal override IITCSQLCommande BuildCommande(ITCMapClasse map, ITCManagerDriver managerDriver)
        {
            return ITCMapClasse.Build_UpdateListe(map, UpdateMapFields, WhereMapFields, false, _DisableClauseWhere, managerDriver);
        }
        #endregion maps

        public Boolean ContainsUpdateMapField(string fieldName)
        {
            return updateMapFields.ContainsKey(fieldName);
        }

        #endregion Méthodes publiques

    }

    #endregion SQLUpdateCommandQueryListeAttribute
}
