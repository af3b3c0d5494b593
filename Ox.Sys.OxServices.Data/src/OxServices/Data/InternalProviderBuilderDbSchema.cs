/*
 * Internal sealed variant of OxProviderBuilderDbSchema that also declares
 * IInternaltProviderBuilderDbSchema; both constructors pass straight to the base, so a null map
 * type yields the base default map.
 */
using System;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Représente le fournisseur de métadonnées
    /// </summary>
    [Serializable()]
    internal sealed class InternalProviderBuilderDbSchema
        : OxProviderBuilderDbSchema
        , IInternaltProviderBuilderDbSchema
    {
        #region public InternalProviderBuilderDbSchema()
        public InternalProviderBuilderDbSchema()
            : base()
        {
        }

        public InternalProviderBuilderDbSchema(IOxProviderMapTypeDbSchema providerMapType)
            :base(providerMapType)
        {
        }
        #endregion //public InternalProviderBuilderDbSchema()
    }
}
