/*
 * Holds the settings used to build a schema's metadata: a type map that turns type names into
 * DbType values, and five column-name settings. The map is created here when the caller gives
 * none, and it is released when this object is disposed. The column-name settings start from the
 * constants at the end of the class, except the title setting, which starts empty.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System;
using System.Text.RegularExpressions;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Représente un fournisseur de metadonnées
    /// </summary>
    [Serializable()]
    public class OxProviderBuilderDbSchema
        : OxObject
        , IOxProviderBuilderDbSchema
    {
        #region private IOxProviderMapTypeDbSchema ProviderMapType

        /// <summary>
        /// Never null after construction, because the constructor falls back to a new
        /// OxProviderMapTypeDbSchema.
        /// </summary>
        private IOxProviderMapTypeDbSchema providerMapType;
        #endregion //private IOxProviderMapTypeDbSchema OxProviderMapTypeDbSchema

        #region protected override void ExpliciteDispose()

        protected override void ExpliciteDispose()
        {
            try
            {
                // The map is released inside the try, so the base disposal in finally still runs
                // if releasing it throws.
                ClassUtils.FreeAndNull<IOxProviderMapTypeDbSchema>(ref this.providerMapType);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion //protected override void ExpliciteDispose()

        #region private string
        /// <summary>
        /// Defaults come from cst_TABLE_NAME, cst_COLUMN_NAME, cst_TYPE_NAME and cst_LENGTH. Field
        /// initializers run before either constructor body, so every instance starts with these
        /// values.
        /// </summary>
        private string columnMap_TableName = cst_TABLE_NAME;
        private string columnMap_ColumnName = cst_COLUMN_NAME;
        private string columnMap_Schema_TypeName = cst_TYPE_NAME;
        private string columnMap_Schema_Length = cst_LENGTH;
        /// <summary>
        /// Empty by default, unlike the other four settings.
        /// </summary>
        private string columnMap_ColumnTitle = string.Empty;
        #endregion //private string

        #region public string ColumnMap_TableName

        public string ColumnMap_TableName
        {
            get { return this.columnMap_TableName; }
            set { this.columnMap_TableName = value; }
        }
        #endregion //public string ColumnMap_TableName

        #region public string ColumnMap_ColumnName

        public string ColumnMap_ColumnName
        {
            get { return this.columnMap_ColumnName; }
            set { this.columnMap_ColumnName = value; }
        }
        #endregion //public string ColumnMap_ColumnName

        #region public string ColumnMap_Schema_TypeName

        public string ColumnMap_Schema_TypeName
        {
            get { return this.columnMap_Schema_TypeName; }
            set { this.columnMap_Schema_TypeName = value; }
        }
        #endregion //public string ColumnMap_Schema_TypeName

        #region public string ColumnMap_Schema_Length

        public string ColumnMap_Schema_Length
        {
            get { return this.columnMap_Schema_Length; }
            set { this.columnMap_Schema_Length = value; }
        }
        #endregion //public string ColumnMap_Schema_Length

        public string ColumnMap_ColumnTitle
        {
            get { return this.columnMap_ColumnTitle; }
            set { this.columnMap_ColumnTitle = value; }
        }
        
        #region public OxProviderBuilderDbSchema()

        /// <summary>
        /// Chains with null, which makes the main constructor create the default type map.
        /// </summary>
        public OxProviderBuilderDbSchema() : this(null)
        {
        }
        #endregion //public OxProviderBuilderDbSchema()

        #region public OxProviderBuilderDbSchema(IOxProviderMapTypeDbSchema providerMapType)

        /// <summary>
        /// Passing null selects a fresh OxProviderMapTypeDbSchema; a map that is given is kept as
        /// is and released by ExpliciteDispose.
        /// </summary>
        public OxProviderBuilderDbSchema(IOxProviderMapTypeDbSchema providerMapType)
        {
            this.providerMapType = providerMapType??new OxProviderMapTypeDbSchema();
        }
        #endregion //public OxProviderBuilderDbSchema(IOxProviderMapTypeDbSchema providerMapType)

        #region public IOxProviderMapTypeDbSchema ProviderMapType

        public IOxProviderMapTypeDbSchema ProviderMapType
        {
            get { return providerMapType; }
        }

        #endregion //public IOxProviderMapTypeDbSchema ProviderMapType

        #region public virtual bool ColumnNameValid(string columnName)

        /// <summary>
        /// The base implementation accepts every name; a derived class can override it to restrict
        /// names.
        /// </summary>
        public virtual bool ColumnNameValid(string columnName)
        {
            return true;
        }
        #endregion //public virtual bool ColumnNameValid(string columnName)

        #region private protected const ..

        /// <summary>
        /// Matches any single character other than an underscore, an ASCII letter or a digit.
        /// </summary>
        private const string cst_InvalidChar = @"([^_a-zA-Z0-9])";

        private const string cst_TABLE_NAME ="TABLE_NAME";
        private const string cst_COLUMN_NAME = "COLUMN_NAME";
        private const string cst_TYPE_NAME = "TYPE_NAME";
        private const string cst_LENGTH = "LENGTH";

        private static Regex rxInvalidChar = new Regex(
            cst_InvalidChar,
            RegexOptions.IgnoreCase |
            RegexOptions.Compiled|
            RegexOptions.CultureInvariant
            );
        #endregion //private protected const ..
    }
}
