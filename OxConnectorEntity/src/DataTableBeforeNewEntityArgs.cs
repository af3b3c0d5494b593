using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    /// <summary>
    /// Représente les données pour <see cref="DataTableConnector.BeforeNewEntity"/>
    /// </summary>
    public sealed class DataTableBeforeNewEntityArgs : DataTableNewEntityArgs
    {
        /// <summary>
        /// Obtient ou définit l'entité associé au données du connecteur.
        /// </summary>
        /// <remarks>Vous ne pouvez pas assigné de valeur, si la valeur n'est pas null.</remarks>
        public new object Entity
        {
            get { return base.Entity; }
            set
            {
                // The entity can be assigned only once. A handler may supply it while it is still
                // null; a second assignment throws OxTechnicalException.
                if (base.Entity == null)
                {
                    base.Entity = value;
                }
                else
                {
                    throw new OxTechnicalException();
                }

            }
        }

        /// <summary>
        /// The entity starts as null so that a BeforeNewEntity handler can provide the instance.
        /// </summary>
        internal DataTableBeforeNewEntityArgs(IDescriptionEntity descriptionEntity, ISchemaEntity schemaEntity)
            : base(null, descriptionEntity, schemaEntity)
        {

        }
    }
}
