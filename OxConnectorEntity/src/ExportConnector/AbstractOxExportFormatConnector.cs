/*
 * Base class for export connectors that write entities to a stream or file in one of several
 * formats declared by attributes on the concrete connector class. Each constructor runs Init. Init
 * asks ConnectorHelper for an optional caption provider taken from the OxConnector type, and for
 * the format list of the concrete type. It then marks a default format and builds a dialog filter
 * string, and construction fails when no format is declared. Lookups by name, filter, extension or
 * file name scan that array with small predicate classes. The ExportToFile overloads without a
 * schema create a default schema, call the abstract overload a subclass implements, and dispose
 * the schema afterwards.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using OxConnectorEntity;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using OxConnectorEntity.Helpers;
using IxdeNia.Sys.Utils;
namespace OxConnectorEntity.ExportConnector
{
    /// <summary>
    /// Implémentation d'un connecteur d'export quelconque
    /// </summary>
    public abstract class AbstractOxExportFormatConnector<OxConnector> : Ox.Sys.OxObject, IOxExportFormatConnector
        where OxConnector : IValnetiaConnector
    {

        #region Membres
        /// <summary>
        /// Connecteur de linstance connecteur d'export de formats
        /// </summary>
        private OxConnector connector = default(OxConnector);
        /// <summary>
        /// Collection describe formats
        /// </summary>
        private IExportFormatType[] exportFormats = null;
        /// <summary>
        /// Format d'export par défaut
        /// </summary>
        private IExportFormatType defaultExportFormat = null;
        /// <summary>
        /// Chaine formatée conforme aux documents openFileDialog et saveFileDialog
        /// </summary>
        private string filtersFile = null;
        /// <summary>
        /// Provider gestion descriptif chaine linguistique
        /// </summary>
        private ISRProviderExportFormatType provider;
        #endregion

        #region Constructeurs


        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        protected AbstractOxExportFormatConnector()
        {
            // Without a connector instance the field stays at the type's default (null for a
            // reference type). Init still works because it reads the provider and the formats from
            // types, not from the instance.
            this.connector = default(OxConnector);
            Init();
        }

        /// <param name="connector">Connecteur de l'instance</param>
        protected AbstractOxExportFormatConnector(OxConnector connector)
        {
            // A null connector is rejected here, before Init runs, so no formats are loaded for
            // it.
            if (connector == null)
                throw new OxArgumentNullException("connector");
            this.connector = connector;
            Init();
        }

        #endregion

        #region Propriétés
        /// <summary>
        /// Provider gestion descriptif chaine linguistique
        /// </summary>
        public ISRProviderExportFormatType Provider
        {
            get { return provider; }
        }

        /// <summary>
        /// Built once by Init from the formats' captions and filters; it is not rebuilt later.
        /// </summary>
        public string FiltersFile
        {
            get { return filtersFile; }
        }

        /// <summary>
        /// Propriété de <code>OxConnector</code>, connecteur de l'instance du connecteur d'export de formats
        /// </summary>
        public OxConnector Connector
        {
            get { return connector; }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Trouve un format de fichier
        /// </summary>
        public IExportFormatType GetExportFormat(String nameFormat)
        {
            // The name is compared with each format's Name through STRUtils.IdemTEXT in
            // FindExportFormat, and the finder is disposed once Find returns.
            if (STRUtils.IsNullOrEmpty(nameFormat))
                throw new OxArgumentNullException("nameFormat");
            using (FindExportFormat finder
                = new FindExportFormat(nameFormat, this.exportFormats))
            {
                return finder.Find();
            }
        }

        /// <summary>
        /// Trouve un format de fichier à partir du filtre <code>FilterFile</code>
        /// </summary>
        public IExportFormatType GetExportFormatByFilter(String filter)
        {
            // The filter text is compared with each format's whole FilterFile value through
            // STRUtils.IdemTEXT, so one of the patterns listed in FiltersFile is the expected
            // input.
            if (STRUtils.IsNullOrEmpty(filter))
                throw new OxArgumentNullException("filter");
            using (FindExportFormatByFilter finder
                = new FindExportFormatByFilter(filter, this.exportFormats))
            {
                return finder.Find();
            }
        }



        public IExportFormatType GetExportFormatByExt(String ext)
        {
            // The extension becomes a filter by prefixing '*', so ".csv" is looked up as "*.csv".
            // A value given without its dot becomes "*csv" and matches only a FilterFile written
            // that way.
            if (STRUtils.IsNullOrEmpty(ext))
                throw new OxArgumentNullException("ext");
            using (FindExportFormatByFilter finder
                = new FindExportFormatByFilter("*" + ext, this.exportFormats))
            {
                return finder.Find();
            }
        }

        public IExportFormatType GetExportFormatByFileName(String fileName)
        {
            // The extension that FilesUtils.ExtractExtFileName takes from the file name gets the
            // same '*' prefix as in GetExportFormatByExt before it is matched against FilterFile.
            if (STRUtils.IsNullOrEmpty(fileName))
                throw new OxArgumentNullException("fileName");
            using (FindExportFormatByFilter finder
                = new FindExportFormatByFilter("*" + FilesUtils.ExtractExtFileName(fileName), this.exportFormats))
            {
                return finder.Find();
            }
        }

        /// <summary>
        /// The array built by Init, in the order the attributes were read; it is null after
        /// disposal.
        /// </summary>
        public IExportFormatType[] ExportFormats
        {
            get { return exportFormats; }
        }

        /// <summary>
        /// The format that ConnectorHelper flagged IsDefault: the one named by
        /// DefaultExportFormatTypeAttribute, or else the first format read.
        /// </summary>
        public IExportFormatType DefaultExportFormat
        {
            get { return defaultExportFormat; }
        }

        protected override void ExpliciteDispose()
        {
            // The base disposal sits in finally so it still runs if disposing one of the formats
            // throws.
            try
            {
                CollectionUtils.DisposeAll(exportFormats);
                this.exportFormats = null;
                this.defaultExportFormat = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Subclasses implement the four overloads that take an explicit schema, and the
        /// schema-less overloads below route to them.
        /// </summary>
        public abstract IResult ExportToFile<T>(ISchemaEntity schemaEntity, T entity, Stream stream, IExportFormatType exportFormat) where T : IEntity;

        public abstract IResult ExportToFile<T>(ISchemaEntity schemaEntity, T[] entities, Stream stream, IExportFormatType exportFormat) where T : IEntity;

        public abstract IResult ExportToFile<T>(ISchemaEntity schemaEntity, T entity, String fileName, IExportFormatType exportFormat) where T : IEntity;

        public abstract IResult ExportToFile<T>(ISchemaEntity schemaEntity, T[] entities, String fileName, IExportFormatType exportFormat) where T : IEntity;

        /// <summary>
        /// The schema comes from GetDefaultSchemaEntity, so it uses the OxConnector type, the
        /// entity type T, no DataTable and the current culture's number format. It is disposed in
        /// finally once the export returns or throws, so an implementation must not keep it beyond
        /// the call.
        /// </summary>
        public virtual IResult ExportToFile<T>(T entity, Stream stream, IExportFormatType exportFormat) where T : IEntity
        {
            ISchemaEntity schemaEntity = ConnectorHelper.GetDefaultSchemaEntity<T, OxConnector>();
            try
            {
                return ExportToFile(schemaEntity, entity, stream, exportFormat);
            }
            finally
            {
                schemaEntity.Dispose();
                schemaEntity = null;
            }
        }

        /// <summary>
        /// Same route as the single-entity overload, with the array passed unchanged to the
        /// abstract array overload.
        /// </summary>
        public virtual IResult ExportToFile<T>(T[] entities, Stream stream, IExportFormatType exportFormat) where T : IEntity
        {
            ISchemaEntity schemaEntity = ConnectorHelper.GetDefaultSchemaEntity<T, OxConnector>();
            try
            {
                return ExportToFile(schemaEntity, entities, stream, exportFormat);
            }
            finally
            {
                schemaEntity.Dispose();
                schemaEntity = null;
            }
        }


        /// <summary>
        /// File-name variant: the default schema is created and disposed around the abstract
        /// file-name overload, exactly as for streams.
        /// </summary>
        public virtual IResult ExportToFile<T>(T entity, String fileName, IExportFormatType exportFormat) where T : IEntity
        {
            ISchemaEntity schemaEntity = ConnectorHelper.GetDefaultSchemaEntity<T, OxConnector>();
            try
            {
                return ExportToFile(schemaEntity, entity, fileName, exportFormat);
            }
            finally
            {
                schemaEntity.Dispose();
                schemaEntity = null;
            }
        }

        public virtual IResult ExportToFile<T>(T[] entities, String fileName, IExportFormatType exportFormat) where T : IEntity
        {
            ISchemaEntity schemaEntity = ConnectorHelper.GetDefaultSchemaEntity<T, OxConnector>();
            try
            {
                return ExportToFile<T>(schemaEntity, entities, fileName, exportFormat);
            }
            finally
            {
                schemaEntity.Dispose();
                schemaEntity = null;
            }
        }



        /// <summary>
        /// Predicate over the format array that matches on Name; the base class holds Value and the
        /// array and provides Find.
        /// </summary>
        private sealed class FindExportFormat : ITCAbstractPredicate<IExportFormatType, String>
        {
            protected override bool FctPredicate(IExportFormatType val)
            {
                return STRUtils.IdemTEXT(val.Name, base.Value);
            }

            public FindExportFormat(String value, IExportFormatType[] ExportFormats)
                : base(value, ExportFormats)
            {
            }
        }

        /// <summary>
        /// Matches on the FilterFile pattern; the extension and file-name lookups reuse it with a
        /// '*'-prefixed value.
        /// </summary>
        private sealed class FindExportFormatByFilter : ITCAbstractPredicate<IExportFormatType, String>
        {
            protected override bool FctPredicate(IExportFormatType val)
            {
                return STRUtils.IdemTEXT(val.FilterFile, base.Value);
            }

            public FindExportFormatByFilter(String value, IExportFormatType[] ExportFormats)
                : base(value, ExportFormats)
            {
            }
        }

        /// <summary>
        /// Matches the format whose IsDefault equals true, the value fixed by the constructor.
        /// </summary>
        private sealed class FindDefaultFormat : ITCAbstractPredicate<IExportFormatType, Boolean>
        {
            protected override bool FctPredicate(IExportFormatType val)
            {
                return base.Value == val.IsDefault;
            }

            public FindDefaultFormat(IExportFormatType[] ExportFormats)
                : base(true, ExportFormats)
            {
            }
        }

        private void Init()
        {
            // The provider comes from the SRExportFormatTypeAttribute on the OxConnector type.
            // When there is none, formats are built without a provider, because the provider
            // overload of GetExportFormatType rejects null.
            provider = ConnectorHelper.NewSRProviderExportFormatType(typeof(OxConnector));
            if (provider == null)
                exportFormats = ConnectorHelper.GetExportFormatType(this.GetType());
            else
                exportFormats = ConnectorHelper.GetExportFormatType(this.GetType(), this.provider);

            // GetExportFormatType returns null when the concrete type carries no
            // ExportFormatTypeAttribute, and that case ends in the exception below.
            if (CollectionUtils.IsElementArray(exportFormats))
            {
                using (FindDefaultFormat finder = new FindDefaultFormat(this.exportFormats))
                {
                    this.defaultExportFormat = finder.Find();
                }
                // Each format appends "Caption|FilterFile|", and the trailing '|' is removed
                // afterwards. With captions "Text" and "CSV" and filters "*.txt" and "*.csv" the
                // result is "Text|*.txt|CSV|*.csv", the layout used by open and save file dialogs.
                StringBuilder builderFilter = new StringBuilder();
                foreach (IExportFormatType item in this.exportFormats)
                {
                    builderFilter.Append(item.Caption);
                    builderFilter.Append('|');
                    builderFilter.Append(item.FilterFile);
                    builderFilter.Append('|');
                }
                builderFilter.Remove(builderFilter.Length - 1, 1);
                this.filtersFile = builderFilter.ToString();
                return;
            }
            throw new ExportFormatConnectorException("Format export not defined : " + this.GetType().FullName);
        }
        #endregion
    }

}
