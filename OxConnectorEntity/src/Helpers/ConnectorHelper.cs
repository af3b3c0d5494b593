/*
 * Static helpers that turn attributes placed on connector classes into objects, and that create or
 * load schema descriptions. SRExportFormatTypeAttribute names a caption provider type,
 * OxExportFormatConnectorAttribute builds an export connector, and ExportFormatTypeAttribute with
 * DefaultExportFormatTypeAttribute describe the available formats and their default.
 * AbstractOxExportFormatConnector.Init calls NewSRProviderExportFormatType and then one of the
 * GetExportFormatType overloads, depending on whether a provider was found. The schema methods
 * wrap SchemaEntity, and GetSchemaEntity also ties a file connector's setting to the new schema.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Globalization;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Utils;
using OxConnectorEntity.Rules;
using OxConnectorEntity.ExportConnector;
using Ox.Sys.OxServices.Contracts;
using OxConnectorEntity;
namespace OxConnectorEntity.Helpers
{
    public static class ConnectorHelper
    {
        /// <summary>
        /// Contract types used by the ClassIs checks and in their error messages;
        /// contractValnetiaExportFormatConnector holds the same interface as
        /// contractExportFormatConnectorConnector.
        /// </summary>
        private static Type contractExportFormatConnectorConnector = typeof(IOxExportFormatConnector);
        private static Type contractFactoryExportFormatConnector = typeof(IFactoryExportFormatConnector);
        private static Type contractValnetiaExportFormatConnector = typeof(IOxExportFormatConnector);
        private static Type contractSRProviderExportFormatType = typeof(ISRProviderExportFormatType);
        private static Type contractValnetiaConector = typeof(IValnetiaConnector);

        public static Type ContractValnetiaConector
        {
            get { return contractValnetiaConector; }
        }

        public static Type ContractSRProviderExportFormatType
        {
            get { return contractSRProviderExportFormatType; }
        }

        public static Type ContractValnetiaExportFormatConnector
        {
            get { return contractValnetiaExportFormatConnector; }
        }

        public static Type ContractFactoryExportFormatConnector
        {
            get { return contractFactoryExportFormatConnector; }
        }

        public static Type ContractExportFormatConnectorConnector
        {
            get { return contractExportFormatConnectorConnector; }
        }


        /// <summary>
        /// Reads the SRExportFormatTypeAttribute of the connector's runtime type and instantiates
        /// the provider type it names; without the attribute the result is null. A null connector
        /// fails on GetType.
        /// </summary>
        public static ISRProviderExportFormatType NewSRProviderExportFormatType(IValnetiaConnector connector)
        {
            SRExportFormatTypeAttribute formatAttribute
                = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<
                    SRExportFormatTypeAttribute, Type>(connector.GetType(), false);
            if (formatAttribute != null)
            {
                return (ISRProviderExportFormatType)ClassUtils.NewInstance(
                    formatAttribute.TypeSRProviderExportFormatType, true);
            }
            return null;
        }

        /// <summary>
        /// Same as the instance overload, but it first checks that the type implements
        /// IValnetiaConnector, so a wrong type gives a cast exception instead of silently returning
        /// null.
        /// </summary>
        public static ISRProviderExportFormatType NewSRProviderExportFormatType(Type tyepofConnector)
        {
            // A null type is rejected before the contract check, so FullName in the message below
            // is never read on null.
            if (tyepofConnector == null)
                throw new OxArgumentException("tyepofConnector");
            if (!ClassUtils.ClassIs(contractValnetiaConector, tyepofConnector))
            {
                throw new OxInvalidCastException(String.Concat(tyepofConnector.FullName,
                    " not implemented ", contractValnetiaConector.FullName));
            }
            SRExportFormatTypeAttribute formatAttribute
              = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<
                  SRExportFormatTypeAttribute, Type>(tyepofConnector, false);
            if (formatAttribute != null)
            {
                return (ISRProviderExportFormatType)ClassUtils.NewInstance(
                    formatAttribute.TypeSRProviderExportFormatType, true);
            }
            return null;
        }

        /// <summary>
        /// The attribute on the connector's runtime type acts as a factory:
        /// NewValnetiaExportFormatConnector receives the connector. The result is null when the
        /// class has no such attribute.
        /// </summary>
        public static IOxExportFormatConnector NewExportFormatConnector(IValnetiaConnector connector)
        {

            OxExportFormatConnectorAttribute formatAttribute
                = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<
                    OxExportFormatConnectorAttribute, Type>(connector.GetType(), false);
            if (formatAttribute != null)
            {
                return formatAttribute.NewValnetiaExportFormatConnector(connector);
            }
            return null;

        }

        /// <summary>
        /// Builds a given export connector type directly from its constructor, without reading any
        /// attribute.
        /// </summary>
        public static IOxExportFormatConnector NewExportFormatConnector(IValnetiaConnector connector, Type tyepofExportFormatConnector)
        {
            if (tyepofExportFormatConnector == null)
                throw new OxArgumentException("tyepofExportFormatConnector");
            // The check uses ContractValnetiaExportFormatConnector while the message names
            // ContractExportFormatConnectorConnector; both hold IOxExportFormatConnector, so they
            // agree.
            if (!ClassUtils.ClassIs(ContractValnetiaExportFormatConnector, tyepofExportFormatConnector))
            {
                throw new OxInvalidCastException(String.Concat(tyepofExportFormatConnector.FullName,
                    " not implemented ", ContractExportFormatConnectorConnector.FullName));
            }
            // The connector is the single constructor argument. NonPublic is included in the
            // binding flags so that a non-public constructor taking the connector can also be
            // found.
            return (IOxExportFormatConnector)
                ClassUtils.NewInstance(tyepofExportFormatConnector,
                    CollectionUtils.NewArray<Object>(connector),
                    BindingFlags.Instance | BindingFlags.NonPublic
                        | BindingFlags.Public | BindingFlags.FlattenHierarchy);
        }

        /// <summary>
        /// Formats without a caption provider: the type must implement IOxExportFormatConnector,
        /// and each ExportFormatTypeAttribute becomes an ExportFormatType built from the attribute
        /// alone.
        /// </summary>
        public static IExportFormatType[] GetExportFormatType(Type tyepofConnector)
        {
            if (tyepofConnector == null)
                throw new OxArgumentNullException("tyepofConnector");
            if (!ClassUtils.ClassIs(contractExportFormatConnectorConnector, tyepofConnector))
            {
                throw new OxInvalidCastException(String.Concat(tyepofConnector.FullName,
                    " not implemented ", contractExportFormatConnectorConnector.FullName));
            }
            return InnerGetExportFormatType(tyepofConnector,
                null, new NewExportFormatTypeHandler(NewExportFormatTypeNullSR));
        }

        /// <summary>
        /// Same as the overload above, except that every format is built with the provider. A null
        /// provider is refused, so callers without one must use the other overload, as Init does.
        /// </summary>
        public static IExportFormatType[] GetExportFormatType(Type tyepofConnector, ISRProviderExportFormatType provider)
        {
            if (provider == null)
                throw new OxArgumentNullException("provider");
            if (tyepofConnector == null)
                throw new OxArgumentNullException("tyepofConnector");
            if (!ClassUtils.ClassIs(contractExportFormatConnectorConnector, tyepofConnector))
            {
                throw new OxInvalidCastException(String.Concat(tyepofConnector.FullName,
                    " not implemented ", contractExportFormatConnectorConnector.FullName));
            }
            return InnerGetExportFormatType(tyepofConnector,
                provider, new NewExportFormatTypeHandler(NewExportFormatType));
        }

        /// <summary>
        /// Ignores its provider argument so that it has the same shape as NewExportFormatType and
        /// both fit NewExportFormatTypeHandler.
        /// </summary>
        private static ExportFormatType NewExportFormatTypeNullSR(
            ExportFormatTypeAttribute formatAttribute,
            ISRProviderExportFormatType SRProviderExportFormatType)
        {
            return new ExportFormatType(formatAttribute);
        }

        private static ExportFormatType NewExportFormatType(
          ExportFormatTypeAttribute formatAttribute,
          ISRProviderExportFormatType SRProviderExportFormatType)
        {
            return new ExportFormatType(formatAttribute, SRProviderExportFormatType);
        }

        /// <summary>
        /// Lets InnerGetExportFormatType build formats without knowing whether a provider is in
        /// use.
        /// </summary>
        private delegate ExportFormatType NewExportFormatTypeHandler(
           ExportFormatTypeAttribute formatAttribute, ISRProviderExportFormatType SRProviderExportFormatType);

        /// <summary>
        /// Returns null when the type has no ExportFormatTypeAttribute; otherwise it returns one
        /// format per attribute, in the order the attributes come back.
        /// </summary>
        private static IExportFormatType[] InnerGetExportFormatType(Type tyepofConnector, ISRProviderExportFormatType SRProviderExportFormatType,
            NewExportFormatTypeHandler newExportFormatType)
        {
            ExportFormatTypeAttribute[] formatAttributes
                = StandardAttributeUtils.GetCustomAttributes<
                    ExportFormatTypeAttribute, Type>(tyepofConnector, false);
            if (CollectionUtils.IsElementArray(formatAttributes))
            {
                DefaultExportFormatTypeAttribute defaultAttribute
                    = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<
                        DefaultExportFormatTypeAttribute, Type>(tyepofConnector, false);
                string nameDefaultExportFormat
                    = defaultAttribute == null ? null : defaultAttribute.Name;
                // Records whether the name from DefaultExportFormatTypeAttribute matched any
                // format.
                bool exitCustom = false;
                List<IExportFormatType> exportFormatTypes
                    = new List<IExportFormatType>(formatAttributes.Length);
                foreach (ExportFormatTypeAttribute attribute in formatAttributes)
                {

                    ExportFormatType exportFormat = newExportFormatType(attribute, SRProviderExportFormatType);
                    // Repeats are detected with List.Contains, so the equality of ExportFormatType
                    // decides what counts as a duplicate; any duplicate throws.
                    if (exportFormatTypes.Contains(exportFormat))
                    {
                        throw new OxTechnicalException("Duplicate export format : "
                            + exportFormat.Name);
                    }
                    // The comparison uses ==, which is ordinal and case-sensitive.
                    if (exportFormat.Name == nameDefaultExportFormat)
                    {
                        exportFormat.IsDefault = true;
                        exitCustom = true;
                    }
                    exportFormatTypes.Add(exportFormat);
                }
                // Worked example: with formats A, B and C and default "B", B is marked. With no
                // default attribute, A is marked below. With default "D" no format matches, and
                // this throws "Default export format not found : D".
                if (nameDefaultExportFormat != null && !exitCustom)
                {
                    throw new OxTechnicalException("Default export format not found : " + nameDefaultExportFormat);
                }
                if (exportFormatTypes.Count > 0 && nameDefaultExportFormat == null)
                {
                    ((ExportFormatType)exportFormatTypes[0]).IsDefault = true;
                }
                return exportFormatTypes.ToArray();
            }
            return null;
        }

        /// <summary>
        /// renvoi par défaut de ISchemaEntity, instance de <code>SchemaEntity</code>
        /// </summary>
        public static ISchemaEntity GetDefaultSchemaEntity<Entity, OxConnector>()
            where Entity : IEntity
            where OxConnector : IValnetiaConnector
        {
            // No DataTable is attached, and numbers follow the current thread culture's
            // NumberFormatInfo, so the same entity can format numbers differently under different
            // cultures.
            return new SchemaEntity(typeof(OxConnector), typeof(Entity),
                null, NumberFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// renvoi ISchemaEntity
        /// </summary>
        public static ISchemaEntity GetSchemaEntity<Entity>(IFileConnector fileConnector, bool reload)
            where Entity : IEntity
        {
            // Reuses the file connector's setting or creates one. The same setting object is then
            // assigned to both the schema and the connector, so both read the same number format
            // and settings.
            ISettingConnector settingConnector
                = fileConnector.Setting == null ? fileConnector.NewSetting() : fileConnector.Setting;
            ISchemaEntity schemaEntity
                = new SchemaEntity(fileConnector.GetType(), typeof(Entity),
                null, settingConnector.NumberFormat);
            schemaEntity.Setting = settingConnector;
            fileConnector.Setting = settingConnector;
            // Reload runs only after the setting has been attached to the connector.
            if (reload)
                fileConnector.Reload();
            return schemaEntity;
        }

        public static ISchemaEntity GetSchemaEntity<Entity>(IFileConnector fileConnector)
            where Entity : IEntity
        {
            // Defaults to reloading the file connector.
            return GetSchemaEntity<Entity>(fileConnector, true);
        }

        public static ISchemaEntity GetSchemaEntity<Connector>(Type entity,
            DataTable datable, NumberFormatInfo numberFormatInfo)
            where Connector : IValnetiaConnector
        {
            // Unlike GetDefaultSchemaEntity, the caller supplies the DataTable and the number
            // format.
            return new SchemaEntity(typeof(Connector), entity, datable, numberFormatInfo);
        }

        /// <summary>
        /// The LoadSchema overloads pass straight through to SchemaEntity.LoadSchema, by connector
        /// Type or by generic parameter, from a file, bytes or a stream; leaveToOpen is forwarded
        /// unchanged.
        /// </summary>
        public static ISchemaEntity LoadSchema(Type connectorType, string fileName)
        {
            return SchemaEntity.LoadSchema(connectorType, fileName);
        }

        public static ISchemaEntity LoadSchema(Type connectorType, Byte[] bytes)
        {
            return SchemaEntity.LoadSchema(connectorType, bytes);
        }

        public static ISchemaEntity LoadSchema(Type connectorType, Stream stream, bool leaveToOpen)
        {
            return SchemaEntity.LoadSchema(connectorType, stream, leaveToOpen);
        }

        public static ISchemaEntity LoadSchema<Connector>(string fileName)
            where Connector : IValnetiaConnector
        {
            return SchemaEntity.LoadSchema<Connector>(fileName);
        }

        public static ISchemaEntity LoadSchema<Connector>(Byte[] bytes)
            where Connector : IValnetiaConnector
        {
            return SchemaEntity.LoadSchema<Connector>(bytes);
        }

        public static ISchemaEntity LoadSchema<Connector>(Stream stream, bool leaveToOpen)
            where Connector : IValnetiaConnector
        {
            return SchemaEntity.LoadSchema<Connector>(stream, leaveToOpen);
        }
    }
}
