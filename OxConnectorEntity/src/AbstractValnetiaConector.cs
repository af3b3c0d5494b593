using System;
using System.Linq;
using Ox.Sys;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;
using System.IO;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace OxConnectorEntity
{
    /// <summary>
    /// Base connector. Each instance creates its export connector at construction and releases it
    /// on dispose.
    /// </summary>
    [Serializable]
    public abstract class AbstractValnetiaConector : OxObject, IValnetiaConnector
    {
        private IOxExportFormatConnector exportConnector;


        #region IValnetiaConnector Membres



        #region Schema

        /// <summary>
        /// Get the schema entity from specified entity type.
        /// </summary>
        /// <typeparam name="T">The entity type.</typeparam>
        /// <returns>
        /// The schema entity.
        /// </returns>
        public abstract ISchemaEntity GetSchemaEntity<T>() where T : IEntity;


        #endregion

        #region Result
        public abstract IResult Result
        {
            get;
        }
        /// <summary>
        /// Derived from the abstract Result, so it reflects the most recent result the subclass
        /// reports.
        /// </summary>
        public bool IsError
        {
            get { return ResultServiceHelper.IsError(this.Result); }
        }
        #endregion

        #region Load
        #region LoadSchema
        /// <summary>
        /// Loads the schema.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>
        /// The schema.
        /// </returns>
        /// <exception cref="Ox.Sys.ModelException.OxFileFormatException" />
        /// <exception cref="System.IO.IOException"/>
        /// <exception cref="Ox.Sys.ModelException.OxFileNotExistException" />
        public abstract ISchemaEntity LoadSchema(string fileName);

         /// <summary>
        /// Loads the schema.
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        /// <returns>
        /// The schema.
        /// </returns>
        ///  <exception cref="System.ArgumentNullException" />
        ///  <exception cref="Ox.Sys.ModelException.OxBadDataException" />
        ///  <exception cref="Ox.Sys.ModelException.OxFileFormatException" />
        public abstract ISchemaEntity LoadSchema(byte[] bytes);

        /// <summary>
        /// Loads the schema.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="leaveToOpen">if set to <c>true</c> [leave to open].</param>
        /// <returns>
        /// The schema.
        /// </returns>
        /// <exception cref="Ox.Sys.ModelException.OxFileFormatException" />
        public abstract ISchemaEntity LoadSchema(Stream stream, bool leaveToOpen);


        #endregion

        #region Setting

        /// <summary>
        /// Gets or sets the setting.
        /// </summary>
        public abstract ISettingConnector Setting
        {
            get;
            set;
        }

        /// <summary>
        /// Create new instance.
        /// </summary>
        public abstract ISettingConnector NewSetting();

        #endregion

        #endregion

        #region Save

        /// <summary>
        /// Save the schema entity as file specified.
        /// </summary>
        /// <param name="schemaEntity">The schema entity.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="Ox.Sys.ModelException.OxFileFormatException" />
        /// <exception cref="System.IO.IOException"/>
        /// <exception cref="Ox.Sys.ModelException.OxFileNotExistException" />
        public abstract void SaveAs(ISchemaEntity schemaEntity, String fileName);

        /// <summary>
        /// Save the schema entity as file specified to specified stream.
        /// </summary>
        /// <param name="schemaEntity">The schema entity.</param>
        /// <param name="stream">The stream.</param>
        /// <param name="leaveToOpen">if set to <c>true</c> [leave to open].</param>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="Ox.Sys.ModelException.OxFileFormatException" />
        public abstract void SaveAs(ISchemaEntity schemaEntity, Stream stream, bool leaveToOpen);
       
        /// <summary>
        /// Save the schema entity as file specified to specified stream.
        /// </summary>
        /// <param name="schemaEntity">The schema entity.</param>
        /// <param name="stream">The stream.</param>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="Ox.Sys.ModelException.OxFileFormatException" />

        public abstract void SaveAs(ISchemaEntity schemaEntity, Stream stream);

        #endregion


        #region GetEntities
        /// <summary>
        /// Gets the partial data table entity.
        /// </summary>
        /// <param name="schemaEntity">The schema entity.</param>
        /// <returns>
        /// The DataTableEntity.
        /// </returns>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="Ox.Sys.ModelException.OxBadDataException" />
        /// <exception cref="Ox.Sys.ModelException.OxMappingOperationException" />
        public abstract DataTableEntity GetPartialDataTableEntity(ISchemaEntity schemaEntity);

        /// <summary>
        /// Gets the data table entity.
        /// </summary>
        /// <param name="schemaEntity">The schema entity.</param>
        /// <returns>
        /// The DataTableEntity.
        /// </returns>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="Ox.Sys.ModelException.OxBadDataException" />
        /// <exception cref="Ox.Sys.ModelException.OxMappingOperationException" />
        public abstract DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity);

        /// <summary>
        /// Gets the data table entity.
        /// </summary>
        /// <param name="schemaEntity">The schema entity.</param>
        /// <param name="row">The row.</param>
        /// <param name="endRow">The end row.</param>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="Ox.Sys.ModelException.OxBadDataException" />
        /// <exception cref="Ox.Sys.ModelException.OxArgumentOutOfRangeException" />
        /// <exception cref="Ox.Sys.ModelException.OxMappingOperationException" />
        public abstract DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow);

        /// <summary>
        /// Gets the data table entity.
        /// </summary>
        /// <param name="schemaEntity">The schema entity.</param>
        /// <param name="row">The row.</param>
        /// <param name="endRow">The end row.</param>
        /// <returns>
        /// The DataTableEntity.
        /// </returns>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="Ox.Sys.ModelException.OxBadDataException" />
        /// <exception cref="Ox.Sys.ModelException.OxArgumentOutOfRangeException" />
        /// <exception cref="Ox.Sys.ModelException.OxMappingOperationException" />
        public abstract DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow) where T : IEntity;

        /// <summary>
        /// Gets the data table entity without indentity omission and option.
        /// </summary>
        /// <param name="schemaEntity">The schema entity.</param>
        /// <param name="row">The row.</param>
        /// <param name="endRow">The end row.</param>
        /// <param name="option">The option.</param>
        /// <returns>
        /// The DataTableEntity.
        /// </returns>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="Ox.Sys.ModelException.OxBadDataException" />
        /// <exception cref="Ox.Sys.ModelException.OxArgumentOutOfRangeException" />
        /// <exception cref="Ox.Sys.ModelException.OxMappingOperationException" />
        public abstract DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow, LoadMappingOption option) where T : IEntity;

        /// <summary>
        /// Gets the partial data table entity.
        /// </summary>
        /// <param name="schemaEntity">The schema entity.</param>
        /// <returns>
        /// The DataTableEntity.
        /// </returns>
        /// <exception cref="System.ArgumentNullException" />
        /// <exception cref="Ox.Sys.ModelException.OxBadDataException" />
        public abstract DataTableEntity GetPartialDataTableEntity<T>(ISchemaEntity schemaEntity) where T : IEntity;

        #endregion

        #endregion


        /// <summary>
        /// The helper receives a connector that is still under construction, since derived
        /// constructors have not run yet.
        /// </summary>
        protected AbstractValnetiaConector() { exportConnector = OxConnectorEntity.Helpers.ConnectorHelper.NewExportFormatConnector(this); }

        #region IDisposable Members
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref exportConnector);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        #region Export
        /// <summary>
        /// False when the helper returned null, and also after dispose, because the field is then
        /// freed.
        /// </summary>
        public bool IsSupportedExport
        {
            get { return exportConnector != null; }
        }
        public IOxExportFormatConnector ExportConnector
        {
            get { return exportConnector; }
        }
        #endregion

    }
}
