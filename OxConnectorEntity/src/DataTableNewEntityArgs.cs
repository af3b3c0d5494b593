using System;
using IxdeNia.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    /// <summary>
    /// Représente les données pour <see cref="DataTableConnector.AfterNewEntity"/> et <see cref="DataTableConnector.BeforeNewEntity"/>
    /// </summary>
    public class DataTableNewEntityArgs : ITCEventArgs
    {
        private ISchemaEntity schemaEntity;
        /// <summary>
        /// Description de l'entité
        /// </summary>
        private IDescriptionEntity descriptionEntity;
        /// <summary>
        /// Entité
        /// </summary>
        private object entity;

        /// <summary>
        /// Schemas pour le <see cref="DataTableConnector"/>
        /// </summary>
        public ISchemaEntity SchemaEntity
        {
            get { return schemaEntity; }
        }

        /// <summary>
        /// Description de l'entité
        /// </summary>
        public IDescriptionEntity DescriptionEntity
        {
            get { return descriptionEntity; }
        }

        /// <summary>
        /// Obtient l'entité associé au données du connecteur.
        /// </summary>
        public virtual object Entity
        {
            get { return entity; }
            // The setter is protected internal, so only this assembly and derived argument types
            // can replace the entity; DataTableBeforeNewEntityArgs adds its set-once rule on top.
            protected internal set { entity = value; }
        }

        #region CONSTRUCTORS

        /// <summary>
        /// No argument is checked here; entity may be null, which the before-creation arguments
        /// rely on.
        /// </summary>
        internal DataTableNewEntityArgs(object entity, IDescriptionEntity descriptionEntity, ISchemaEntity schemaEntity)
        {
            this.entity = entity;
            this.descriptionEntity = descriptionEntity;
            this.schemaEntity = schemaEntity;
        }
        #endregion
    }

    /// <summary>
    /// Represente une erreur levée dans le gestionnaire d'instanciation ( <see cref="DataTableConnector.BeforeNewEntity"/>) par defaut.
    /// </summary>
    [Serializable]
    public class DefaultDataTableNewEntityHandlerException : OxTechnicalException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDataTableNewEntityHandlerException"/> class.
        /// </summary>
        public DefaultDataTableNewEntityHandlerException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDataTableNewEntityHandlerException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public DefaultDataTableNewEntityHandlerException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDataTableNewEntityHandlerException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public DefaultDataTableNewEntityHandlerException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultDataTableNewEntityHandlerException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected DefaultDataTableNewEntityHandlerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
