/*
 * Attribute that records, on a class, how its schema metadata should be built: an optional
 * type-map class and the column-name settings. The settings are stored in a private
 * InternalProviderBuilderDbSchema created with the attribute, and GetProvider turns them into the
 * provider that is actually used. The interface members that need a live map or a name check throw
 * OxNotImplementedException, so the attribute itself only carries settings.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using System;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Représente un attribut déterminant le fournisseur de métadonnées d'un schéma.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class OxProviderBuilderDbSchemaAttribute
        : OxBaseAttribute
        , IOxProviderBuilderDbSchema
    {
        #region private static readonly Type ProviderMapTypeDbSchemaContract

        /// <summary>
        /// Cached Type of the contract that the TypeOfProviderMapTypeDbSchema setter checks
        /// against.
        /// </summary>
        private static readonly Type _ProviderMapTypeDbSchemaContract = typeof(IOxProviderMapTypeDbSchema);

        public static Type ProviderMapTypeDbSchemaContract
        {
            get { return _ProviderMapTypeDbSchemaContract; }
        }
        #endregion //private static readonly Type ProviderMapTypeDbSchemaContract

        #region public Type TypeOfProviderMapTypeDbSchema

        private Type typeOfProviderMapTypeDbSchema;

        /// <summary>
        /// The setter accepts only types that implement IOxProviderMapTypeDbSchema, as checked by
        /// ClassUtils.CheckInterface, and throws OxProviderBuilderDbSchemaAttributeException
        /// otherwise. Null is the initial value and means the stock map.
        /// </summary>
        public Type TypeOfProviderMapTypeDbSchema
        {
            get { return this.typeOfProviderMapTypeDbSchema; }
            set
            {
                if (!ClassUtils.CheckInterface(value, _ProviderMapTypeDbSchemaContract, false))
                {
                    throw new OxProviderBuilderDbSchemaAttributeException("invalid Type : " + value.FullName + "not implemented " + _ProviderMapTypeDbSchemaContract.FullName);
                }

                this.typeOfProviderMapTypeDbSchema = value;
            }
        }
        #endregion //public Type TypeOfProviderMapTypeDbSchema

        #region private IOxProviderBuilderDbSchema _Provider

        /// <summary>
        /// Receives every ColumnMap_ assignment made on the attribute, so named arguments in the
        /// attribute usage are stored here.
        /// </summary>
        private IOxProviderBuilderDbSchema _Provider = new InternalProviderBuilderDbSchema();
        #endregion //private IOxProviderBuilderDbSchema _Provider

        #region internal ..

        /// <summary>
        /// Without a map type, this returns the attribute's own provider instance. With one, it
        /// creates the map through ClassUtils.NewInstance and wraps it in a new
        /// InternalProviderBuilderDbSchema. The finally block then passes the attribute's provider
        /// to ClassUtils.FreeAndNull, and it runs even when creating the map throws.
        /// </summary>
        internal IOxProviderBuilderDbSchema GetProvider()
        {
            if (this.TypeOfProviderMapTypeDbSchema == null)
            {
                return this._Provider;
            }
            try
            {
                // The custom map type is instantiated and the five column mappings are copied
                // over.
                return new InternalProviderBuilderDbSchema((IOxProviderMapTypeDbSchema)ClassUtils.NewInstance(this.TypeOfProviderMapTypeDbSchema, true))
                {
                    ColumnMap_ColumnName = this._Provider.ColumnMap_ColumnName,
                    ColumnMap_Schema_Length = this._Provider.ColumnMap_Schema_Length,
                    ColumnMap_Schema_TypeName = this._Provider.ColumnMap_Schema_TypeName,
                    ColumnMap_TableName = this._Provider.ColumnMap_TableName,
                    ColumnMap_ColumnTitle = this._Provider.ColumnMap_ColumnTitle
                };
            }
            finally
            {
                ClassUtils.FreeAndNull<IOxProviderBuilderDbSchema>(ref this._Provider);
            }
        }
        #endregion //internal ..

        #region public ..

        /// <summary>
        /// Each ColumnMap_ property only reads or writes the setting of the same name on the
        /// private provider.
        /// </summary>
        public string ColumnMap_TableName
        {
            get { return this._Provider.ColumnMap_TableName; }
            set { this._Provider.ColumnMap_TableName = value; }
        }

        public string ColumnMap_ColumnName
        {
            get { return this._Provider.ColumnMap_ColumnName; }
            set { this._Provider.ColumnMap_ColumnName = value; }
        }

        public string ColumnMap_Schema_TypeName
        {
            get { return this._Provider.ColumnMap_Schema_TypeName; }
            set { this._Provider.ColumnMap_Schema_TypeName = value; }
        }

        public string ColumnMap_Schema_Length
        {
            get { return this._Provider.ColumnMap_Schema_Length; }
            set { this._Provider.ColumnMap_Schema_Length = value; }
        }
 
        #endregion //public ..

        #region public static IOxProviderBuilderDbSchema Default()

        /// <summary>
        /// Returns a new provider with the stock type map and default column names, independent of
        /// any attribute instance.
        /// </summary>
        public static IOxProviderBuilderDbSchema Default()
        {
            return new InternalProviderBuilderDbSchema();
        }
        #endregion //public static IOxProviderBuilderDbSchema Default()

        #region public OxProviderBuilderDbSchemaAttribute()

        public OxProviderBuilderDbSchemaAttribute()
            : base()
        {
        }
        #endregion //public OxProviderBuilderDbSchemaAttribute()

        #region public IOxProviderMapTypeDbSchema ProviderMapType

        public IOxProviderMapTypeDbSchema ProviderMapType
        {
            get { throw new OxNotImplementedException(); }
        }

        public bool ColumnNameValid(string columnName)
        {
            throw new OxNotImplementedException();
        }

        public string ColumnMap_ColumnTitle
        {
            get { return this._Provider.ColumnMap_ColumnTitle; }
            set { this._Provider.ColumnMap_ColumnTitle = value; }
        }


        #endregion //public IOxProviderMapTypeDbSchema ProviderMapType
    }
}
