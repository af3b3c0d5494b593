/*
 * Translates database type names into DbType values, using a table seeded with common names that
 * can be edited through AddMapType and RemoveMapType. Names absent from the table resolve to
 * DefaultDbType, which starts at DbType.Object, and are recorded without duplicates in a sorted
 * list that UnSupportedDataType exposes. The same comparer object matches the table's keys and
 * orders the unsupported list, and it is released when this object is disposed.
 */
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Représente un fournisseur de type de données
    /// </summary>
    [Serializable()]
    public sealed class OxProviderMapTypeDbSchema
        : OxObject
        , IOxProviderMapTypeDbSchema
    {
        #region private const ..

        private const string cst_INTEGER = "INTEGER";
        private const string cst_COUNTER = "COUNTER";
        private const string cst_Int = "INT";
        private const string cst_NVarChar = "NVARCHAR";
        private const string cst_VARCHAR = "VARCHAR";
        private const string cst_NTEXT = "NTEXT";
        private const string cst_SMALLINT = "SMALLINT";
        private const string cst_DATE = "DATE";
        private const string cst_DOUBLE = "DOUBLE";
        private const string cst_DateTime = "DATETIME";
        private const string cst_Float = "FLOAT";
        private const string cst_SmallDateTime = "SMALLDATETIME";
        private const string cst_TinyInt = "TINYINT";
        private const string cst_Bit = "BIT";
        private const string cst_Byte = "BYTE";
        private const string cst_NChar = "NCHAR";
        private const string cst_Numeric = "NUMERIC";
        private const string cst_LongChar = "LONGCHAR";
        private const string cst_Decimal = "DECIMAL";
        private const string cst_Time = "TIME";
        private const string cst_Money = "MONEY";
        private const string cst_Currency = "CURRENCY";
        #endregion //private const ..

        #region private Hashtable mapDbType

        /// <summary>
        /// Keys are type names matched through comparer; values are boxed DbType values that
        /// GetDbType casts back.
        /// </summary>
        private Hashtable mapDbType;
        #endregion //private Hashtable mapDbType

        #region protected override void ExpliciteDispose()

        protected override void ExpliciteDispose()
        {
            try
            {
                // Only the comparer is released here; the table and the list are left to the
                // garbage collector.
                ClassUtils.FreeAndNull<ITCInsensitiveStringComparer>(ref this.comparer);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion //protected override void ExpliciteDispose()

        #region private DbType _DefaultDbType

        private DbType defaultDbType = DbType.Object;
        #endregion //private DbType _DefaultDbType

        #region public string[] UnSupportedDataType

        public string[] UnSupportedDataType
        {
            // List.ToArray returns a new array, so callers cannot alter the recorded list through
            // it; the names appear in comparer order.
            get { return this.unSupportedDataType.ToArray(); }
        }
        #endregion //public string[] UnSupportedDataType

        #region private List<string> unSupportedDataType

        private List<string> unSupportedDataType = new List<string>();
        #endregion //private List<string> unSupportedDataType

        #region private ITCInsensitiveStringComparer comparer

        private ITCInsensitiveStringComparer comparer = new ITCInsensitiveStringComparer();
        #endregion //private ITCInsensitiveStringComparer comparer

        #region public DbType DefaultDbType

        public DbType DefaultDbType
        {
            get { return defaultDbType; }
            set { defaultDbType = value; }
        }
        #endregion //public DbType DefaultDbType

        #region public OxProviderMapTypeDbSchema()

        public OxProviderMapTypeDbSchema()
        {
            // The field initializer has already created comparer, so the table uses it for every
            // key added below. Add would throw on a repeated key.
            this.mapDbType = new Hashtable(this.comparer);
            // Several names share a DbType: INTEGER, COUNTER and INT give Int64; VARCHAR gives
            // StringFixedLength while NVARCHAR, NTEXT, NCHAR and LONGCHAR give String; NUMERIC
            // gives Double rather than Decimal.
            this.mapDbType.Add(cst_INTEGER, DbType.Int64);
            this.mapDbType.Add(cst_COUNTER, DbType.Int64);
            this.mapDbType.Add(cst_Int, DbType.Int64);
            this.mapDbType.Add(cst_SMALLINT, DbType.Int16);
            this.mapDbType.Add(cst_DATE, DbType.Date);
            this.mapDbType.Add(cst_DOUBLE, DbType.Double);
            this.mapDbType.Add(cst_VARCHAR, DbType.StringFixedLength);
            this.mapDbType.Add(cst_NTEXT, DbType.String);
            this.mapDbType.Add(cst_NVarChar, DbType.String);
            this.mapDbType.Add(cst_DateTime, DbType.DateTime);
            this.mapDbType.Add(cst_SmallDateTime, DbType.DateTime);
            this.mapDbType.Add(cst_Float, DbType.Double);
            this.mapDbType.Add(cst_TinyInt, DbType.Int16);
            this.mapDbType.Add(cst_Bit, DbType.Boolean);
            this.mapDbType.Add(cst_NChar, DbType.String);
            this.mapDbType.Add(cst_Numeric, DbType.Double);
            this.mapDbType.Add(cst_LongChar, DbType.String);
            this.mapDbType.Add(cst_Byte, DbType.Byte);
            this.mapDbType.Add(cst_Decimal, DbType.Decimal);
            this.mapDbType.Add(cst_Time, DbType.Time);
            this.mapDbType.Add(cst_Money, DbType.Currency);
            this.mapDbType.Add(cst_Currency, DbType.Currency);
        }
        #endregion //public OxProviderMapTypeDbSchema()

        #region public DbType GetDbType(string nameType)

        public DbType GetDbType(string nameType)
        {
            // A null nameType makes Hashtable.ContainsKey throw ArgumentNullException.
            if (this.mapDbType.ContainsKey(nameType))
            {
                return (DbType)this.mapDbType[nameType];
            }
            else
            {
                // BinarySearch returns the index of an existing entry, or the bitwise complement
                // of the insertion point when the name is absent. For example, -3 means the name
                // belongs at index 2, where Insert keeps the list sorted. A repeated unknown name
                // is found and is not added again.
                int index = unSupportedDataType.BinarySearch(nameType, comparer);
                if (index < 0)
                {
                    unSupportedDataType.Insert(~index, nameType);
                }
            }
            // Reached for every unknown name, including on later calls, so any non-null unmapped
            // name yields a DbType rather than an error.
            return this.defaultDbType;
        }
        #endregion //public DbType GetDbType(string nameType)

        #region public void AddMapType(string name, DbType dbType)

        public void AddMapType(string name, DbType dbType)
        {
            if (STRUtils.IsNullOrWhiteSpace(name))
            {
                throw new OxArgumentException("name not defined");
            }

            // The indexer adds or overwrites, so re-mapping an existing name replaces its DbType
            // instead of throwing. Null, empty or whitespace names are rejected first.
            this.mapDbType[name] = dbType;
        }
        #endregion //public void AddMapType(string name, DbType dbType)

        #region public void RemoveMapType(string name)

        public void RemoveMapType(string name)
        {
            // Removing an absent name throws OxArgumentException rather than doing nothing.
            if (this.ContainMap(name))
            {
                this.mapDbType.Remove(name);
            }
            else
            {
                throw new OxArgumentException(name + " not found");
            }
        }
        #endregion //public void RemoveMapType(string name)

        #region public bool ContainMap(string name)

        public bool ContainMap(string name)
        {
            // Hashtable.Contains uses the same key comparer as lookups and throws
            // ArgumentNullException for null.
            return this.mapDbType.Contains(name);
        }
        #endregion //public bool ContainMap(string name)
    }
}
