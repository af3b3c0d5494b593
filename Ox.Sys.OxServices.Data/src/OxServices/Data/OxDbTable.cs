/*
 * Represents one table of a schema: its name, its columns keyed by field name, and the means to
 * search those columns and to build a select command for the table. Columns are added from schema
 * DataRows through AddColum, which uses OxSchemaHelper to build each column. The two Select
 * overloads copy the columns into a private predicate object and filter them by type name or by
 * DbType. GetSqlCommand relies on the owning schema's ProviderBuilderSqlCommand for both the
 * dialect-formatted table name and the command object. Disposing the table disposes its columns.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Text;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Représente une entité ÓxCore.Data.OxSchema.OxDbTable
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("TableName = {TableName}")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal sealed class OxDbTable
        : OxObject
        , IOxDbTable
    {
        #region protected override void ExpliciteDispose()

        protected override void ExpliciteDispose()
        {
            try
            {
                // Columns are disposed before the list is cleared. The finally block guarantees
                // the base disposal even if a column's disposal throws.
                CollectionUtils.DisposeAll<IOxDbColumn>(columns.Values);
                this.columns.Clear();
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion //protected override void ExpliciteDispose()

        #region private string tableName
        private string tableName;
        #endregion

        #region private SortedList<string,IOxDbColumn> columns

        /// <summary>
        /// Keyed by FieldName with SortedList's default comparer, so lookups are case-sensitive
        /// exact matches, and Columns and the Select results come back in key order.
        /// </summary>
        private SortedList<string,IOxDbColumn> columns;
        #endregion //private SortedList<string,IOxDbColumn> columns

        #region private IOxDbSchema dbSchema

        private IOxDbSchema dbSchema;
        #endregion //private IOxDbSchema dbSchema

        #region public IOxDbSchema DbSchema : schéma de la table

        public IOxDbSchema DbSchema
        {
            get { return dbSchema; }
        }
        #endregion

        #region public string TableName : nom de la table

        /// <summary>
        /// Représente le nom de la ressource.
        /// </summary>
        public string TableName
        {
            get { return tableName; }
        }
        #endregion //public string TableName

        #region public OxDbColumn[] columns : Colonnes de la requête, correspondant au spec de la ressource

        /// <summary>
        /// Représente les définitions de colonnes de la ressource.
        /// </summary>
        public IOxDbColumn[] Columns
        {
            // Built from the sorted values by CollectionUtils.ToArray, so the columns come out in
            // key order.
            get { return CollectionUtils.ToArray<IOxDbColumn>(columns.Values); }
        }
        #endregion //public OxDbColumn[] columns

        #region public OxDbColumn[] Select(string nameType)

        /// <summary>
        /// Rejects a null or empty type name. Otherwise it returns every column whose TypeName
        /// matches according to STRUtils.IdemTEXT, which may be an empty array. The using block
        /// disposes the predicate object once its result array has been produced.
        /// </summary>
        public IOxDbColumn[] Select(string nameType)
        {
            if (STRUtils.IsNullOrEmpty(nameType))
            {
                throw new OxArgumentNullException("nameType");
            }
            using (OxNameTypePredicate predicate = new OxNameTypePredicate(nameType, this.columns.Values))
            {
                return predicate.FindAll();
            }
        }

        #endregion //public OxDbColumn[] Select(string nameType)

        #region public OxDbColumn[] Select(DbType dataType)

        /// <summary>
        /// Returns the columns whose resolved DataType equals dataType exactly. With
        /// OxProviderMapTypeDbSchema's seeded entries, searching DbType.Int64 finds columns typed
        /// INTEGER, COUNTER or INT alike.
        /// </summary>
        public IOxDbColumn[] Select(DbType dataType)
        {
            using (OxDbTypePredicate predicate = new OxDbTypePredicate(dataType, this.columns.Values))
            {
                return predicate.FindAll();
            }
        }
        #endregion //public OxDbColumn[] Select(DbType dataType)

        #region public bool Contains(string columnName)

        public bool Contains(string columnName)
        {
            // A null or empty name throws instead of returning false.
            if (STRUtils.IsNullOrEmpty(columnName))
            {
                throw new OxArgumentNullException("columnName");
            }

            return columns.ContainsKey(columnName);
        }
        #endregion //public bool Contains(string columnName)

        #region public OxDbColumn GetColumn(string columnName)

        public IOxDbColumn GetColumn(string columnName)
        {

            // Goes through Contains, so an invalid name throws OxArgumentNullException and an
            // absent one throws OxArgumentException.
            if (!this.Contains(columnName))
            {
                throw new OxArgumentException(columnName + " not exist");
            }

            return columns[columnName];
        }
        #endregion //public OxDbColumn GetColumn(string columnName)

        #region internal OxDbTable(IOxDbSchema dbSchema)

        /// <summary>
        /// Sets only the owning schema. The public constructor, which chains here, sets the name
        /// and creates the column list that the other members read.
        /// </summary>
        internal OxDbTable(IOxDbSchema dbSchema)
            :base()
        {
            this.dbSchema = dbSchema;
        }
        #endregion //internal OxDbTable(IOxDbSchema dbSchema)

        #region public OxDbTable(string tableName, IOxDbSchema dbSchema)

        public OxDbTable(string tableName, IOxDbSchema dbSchema)
            :this(dbSchema)
        {
            this.tableName = tableName;
            this.columns = new SortedList<string, IOxDbColumn>();
        }
        #endregion //public OxDbTable(string tableName, IOxDbSchema dbSchema)

        #region internal OxDbColumn AddColum(IOxDbTable dbTable, DataRow row, IOxProviderBuilderDbSchema builder)

        internal OxDbColumn AddColum(IOxDbTable dbTable, DataRow row, IOxProviderBuilderDbSchema builder)
        {
            // The column is tied to the dbTable argument, which may differ from this table, but it
            // is stored in this table's list.
            OxDbColumn dbColumn = OxSchemaHelper.NewOxDbColumn(dbTable, row, builder);
            // A duplicate field name makes SortedList.Add throw ArgumentException, so each field
            // name appears only once per table.
            this.columns.Add(
                dbColumn.FieldName,
                dbColumn
                );
            return dbColumn;
        }
        #endregion //internal OxDbColumn AddColum(IOxDbTable dbTable, DataRow row, IOxProviderBuilderDbSchema builder)

        #region public IITCSQLCommande GetSqlCommand(IITCCritere predicate)

        public IITCSQLCommande GetSqlCommand(IITCCritere predicate)
        {
            StringBuilder bufferRes = new StringBuilder();

            // Produces "SELECT * FROM " followed by the table name as formatted by the schema's
            // dialect. For example, if FormatFromTo rendered Clients as [Clients], the text would
            // be SELECT * FROM [Clients].
            bufferRes.AppendFormat(
                OxDbTable.cst_PatternReq,
                dbSchema.ProviderBuilderSqlCommand.DbDialectSql.FormatFromTo(this.tableName)
                );

            // The builder's result is cast to IITCPredicateSQLCommande, so a builder that returns
            // another kind of command makes this line throw InvalidCastException.
            IITCPredicateSQLCommande res = (IITCPredicateSQLCommande)dbSchema.ProviderBuilderSqlCommand.NewSqlCommand(
                this.tableName,
                bufferRes.ToString(),
                CommandType.Text,
                IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Ouverte
                );

            // The criterion is attached after the command is created; the parameterless overload
            // sets Predicate to null.
            res.Predicate = predicate;

            return res;
        }
        #endregion //public IITCSQLCommande GetSqlCommand(IITCCritere predicate)

        #region public IITCSQLCommande GetSqlCommand()

        public IITCSQLCommande GetSqlCommand()
        {
            return this.GetSqlCommand(null);
        }

        #endregion //public IITCSQLCommande GetSqlCommand();

        #region private const string cst_PatternReq

        /// <summary>
        /// The {0} placeholder receives the dialect-formatted table name in GetSqlCommand.
        /// </summary>
        private const string cst_PatternReq = "SELECT * FROM {0}";
        #endregion //private const string cst_PatternReq..

        #region private abstract class AbstractOxColumnsPredicate<T> 

        /// <summary>
        /// Base of the two column filters. The constructor snapshots the given columns into a list,
        /// and FindAll returns those for which the subclass's FctPredicate is true.
        /// </summary>
        private abstract class AbstractOxColumnsPredicate<T>
            : OxObject
        {
            #region private T value
            private T value;
            #endregion //private T value

            #region protected T Value

            protected T Value
            {
                get { return value; }
            }
            #endregion //protected T Value
            #region private List<OxDbColumn> _List

            private List<IOxDbColumn> _List;
            #endregion //private List<OxDbColumn> _List

            #region public OxDbColumn[] FindAll()

            public IOxDbColumn[] FindAll()
            {
                // List.FindAll keeps the snapshot's order, so the results follow the table's key
                // order.
                return _List.FindAll(FctPredicate).ToArray();
            }
            #endregion //public OxDbColumn[] FindAll()

            #region protected abstract bool FctPredicate(OxDbColumn column)

            protected abstract bool FctPredicate(IOxDbColumn column);
            #endregion //protected abstract bool FctPredicate(OxDbColumn column)

            #region protected AbstractOxColumnsPredicate(T value,IEnumerable<OxDbColumn> columns)

            protected AbstractOxColumnsPredicate(T value, IEnumerable<IOxDbColumn> columns)
            {
                // Because the columns are copied, later changes to the table do not affect a
                // predicate that has already been built.
                this._List = new List<IOxDbColumn>(columns);
                this.value = value;
            }
            #endregion //protected AbstractOxColumnsPredicate(T value,IEnumerable<OxDbColumn> columns)
        }
        #endregion //private abstract class AbstractOxColumnsPredicate<T> : OxObject

        #region private class OxDbTypePredicate

        private sealed class OxDbTypePredicate
            : AbstractOxColumnsPredicate<DbType>
        {
            #region protected override bool FctPredicate(OxDbColumn column)

            protected override bool FctPredicate(IOxDbColumn column)
            {
                return this.Value == column.DataType;
            }
            #endregion //protected override bool FctPredicate(OxDbColumn column)

            #region public OxDbTypePredicate(DbType value, IEnumerable<OxDbColumn> columns)

            public OxDbTypePredicate(DbType value, IEnumerable<IOxDbColumn> columns)
                : base(value, columns)
            {
            }
            #endregion //public OxDbTypePredicate(DbType value, IEnumerable<OxDbColumn> columns)
        }
        #endregion //private class OxDbTypePredicate

        #region private class OxNameTypePredicate

        private sealed class OxNameTypePredicate
            : AbstractOxColumnsPredicate<string>
        {
            #region protected override bool FctPredicate(OxDbColumn column)

            protected override bool FctPredicate(IOxDbColumn column)
            {
                return STRUtils.IdemTEXT(this.Value, column.TypeName);
            }
            #endregion //protected override bool FctPredicate(OxDbColumn column)

            #region public OxNameTypePredicate(string value, IEnumerable<OxDbColumn> columns)

            public OxNameTypePredicate(string value, IEnumerable<IOxDbColumn> columns)
                : base(value, columns)
            {
            }
            #endregion //public OxNameTypePredicate(string value, IEnumerable<OxDbColumn> columns)
        }
        #endregion //private class OxNameTypePredicate
    }
}
