/*
 * Describes one column of a schema table: its field name, type name, resolved DbType, length and
 * display title, plus a link back to its owning table. The full constructor resolves the DbType
 * once, through the provider's type map, so later reads of DataType do not consult the map again.
 * Only Title can change after construction.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System;
using System.Data;
using System.Diagnostics;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Représente une entité ÓxCore.Data.OxSchema.OxDbColumn
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("FieldName = {FieldName};TypeName = {TypeName};TableName = {TableName}")]
    internal sealed class OxDbColumn
        : OxObject
        , IOxDbColumn
    {
        #region private string fieldName

        private string fieldName;
        #endregion

        #region private string typeName

        private string typeName;
        #endregion

        #region private DbType dataType

        private DbType dataType;
        #endregion

        #region private int length

        private int length;
        #endregion

        #region private IOxDbTable dbTable

        private IOxDbTable dbTable;
        #endregion

        #region private String title

        private string title;
        #endregion

        #region public String Title

        /// <summary>
        /// The full constructor initializes this to the field name, while the internal constructor
        /// leaves it null.
        /// </summary>
        public String Title
        {
            get { return this.title; }
            set { this.title = value; }
        }
        #endregion

        #region public int Length : taille du champs

        /// <summary>
        /// Représente la longueur des données
        /// </summary>
        public int Length
        {
            get { return this.length; }
        }
        #endregion //public int Length

        #region public string TableName

        /// <summary>
        /// Récupère le nom de la ressource correspondant à la colonne
        /// </summary>
        public string TableName
        {
            // Read through the owning table on each call, so a column built with a null table
            // throws NullReferenceException here.
            get { return this.dbTable.TableName; }
        }
        #endregion //public string TableName

        #region public string FieldName

        /// <summary>
        /// Représente le nom d'un champs
        /// </summary>
        public string FieldName
        {
            get { return fieldName; }
        }
        #endregion

        #region public string TypeName

        /// <summary>
        /// Représente le non du type
        /// </summary>
        public string TypeName
        {
            get { return this.typeName; }
        }
        #endregion

        #region public DbType DataType

        /// <summary>
        /// Représente le type de données stockée dans le champs
        /// </summary>
        public DbType DataType
        {
            get { return dataType; }
        }
        #endregion

        #region internal OxDbColumn(IOxDbTable dbTable)

        /// <summary>
        /// Sets only the owning table. Name, type name, length and title keep their defaults (null,
        /// null, 0, null) and DataType stays default(DbType) unless the full constructor continues
        /// from here.
        /// </summary>
        internal OxDbColumn(IOxDbTable dbTable)
            : base()
        {
            this.dbTable = dbTable;
        }
        #endregion //internal OxDbColumn(IOxDbTable dbTable)

        #region public OxDbColumn(IOxDbTable dbTable, string fieldName, string typeName, int length, IOxProviderBuilderDbSchema builder)

        public OxDbColumn(IOxDbTable dbTable, string fieldName, string typeName, int length, IOxProviderBuilderDbSchema provider)
            : this(dbTable)
        {
            this.fieldName = fieldName;
            this.typeName = typeName;
            // Unknown type names do not fail here: the map returns its default DbType and records
            // the name. For example, with an OxProviderMapTypeDbSchema whose default is unchanged,
            // a column of type "XML" gets DbType.Object. The provider must be non-null or this
            // line throws.
            this.dataType = provider.ProviderMapType.GetDbType(this.typeName);
            this.length = length;
            this.title = this.fieldName;
        }
        #endregion //public OxDbColumn(IOxDbTable dbTable, string fieldName, string typeName, int length, IOxProviderBuilderDbSchema builder)

        #region public IOxDbTable DbTable

        public IOxDbTable DbTable
        {
            get { return this.dbTable; }
        }
        #endregion //public IOxDbTable DbTable
    }
}
