/*
 * Builds and validates settings, schemas and data connectors for SageConnector. Settings read from
 * binary-serialized files, byte arrays or streams go through CheckAndCast, which returns them as
 * SettingConnectorSage when ClassUtils.ClassIs matches that type and otherwise throws the
 * exception declared below. The connector methods wrap connection strings in provider connections:
 * an SQL connection for reading, with an ODBC connection for writing, or a lone ODBC connection
 * when one string is given. Default, ReadOnly and the two-argument NewSetting throw
 * NotSupportedException, so new settings come from the parameterless NewSetting.
 */
using System;
using System.IO;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;

using IxdeNia.Sys.Utils;

using OxConnectorEntity;
using OxConnectorEntity.Helpers;

using Ox.SageConnector.Resources;
using System.Runtime.Serialization;

namespace Ox.SageConnector
{
    /// <summary>
    /// Raised by CheckAndCast when a setting object does not match SettingConnectorSage.
    /// </summary>
    [Serializable()]
    public class FactorySageConnectorInvalidTypeOfSettingException : OxTechnicalException
    {
        public FactorySageConnectorInvalidTypeOfSettingException() { }
        public FactorySageConnectorInvalidTypeOfSettingException(string message) : base(message) { }
        public FactorySageConnectorInvalidTypeOfSettingException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Deserialization constructor required for the exception to round-trip under
        /// [Serializable].
        /// </summary>
        protected FactorySageConnectorInvalidTypeOfSettingException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }
    }

    public sealed class FactorySageConnector : OxObject, IDbFactoryConnector, IValnetiaFactoryConnector, IDisposable
    {
        /// <summary>
        /// Types held once and reused by every type check in this class.
        /// </summary>
        static private Type _typeOfSettingSage = typeof(SettingConnectorSage);
        static private Type _typeOfConnector = typeof(SageConnector);
        /// <summary>
        /// A null setting throws when defaultSetting is false and yields a fresh default
        /// SettingConnectorSage when it is true; the LoadSetting overloads pass false, and the
        /// NewConnector overloads that take a setting pass true.
        /// </summary>
        internal static SettingConnectorSage CheckAndCast(object setting, bool defaultSetting)
        {
            if (setting == null)
            {
                if (defaultSetting == false)
                {
                    throw new OxArgumentNullException("setting");
                }
                return new SettingConnectorSage();
            }
            if (ClassUtils.ClassIs(_typeOfSettingSage, setting) == true)
            {
                return (SettingConnectorSage)setting;
            }
            // The message names the declaring type that ReflexionUtils reads from stack frame 1,
            // plus the actual and expected full type names.
            string sourceTarget = ReflexionUtils.GetTargetSite(1, InfosTargetSite.NameDeclaringType);
            throw new FactorySageConnectorInvalidTypeOfSettingException(
                STRUtils.Format(SR.SettingError_InvalidTypeOfSetting,
                sourceTarget, setting.GetType().FullName, _typeOfSettingSage.FullName));
        }
        #region IDbFactoryConnector Members
        public ISettingConnector Default
        {
            get { throw new NotSupportedException(); }
        }
        public ISettingConnector ReadOnly(ISettingConnector setting)
        {
            throw new NotSupportedException();
        }
        public ISettingConnector NewSetting(ISettingConnector setting, bool readOnly)
        {
            throw new NotSupportedException();
        }
        public ISettingConnector NewSetting()
        {
            return new SettingConnectorSage();
        }
        #endregion

        #region IFactoryConnector Members
        /// <summary>
        /// Null throws, while a setting of the wrong type returns an error result built from its
        /// Title.
        /// </summary>
        public IResult SettingIsValid(ISettingConnector setting)
        {
            if (setting == null)
            {
                throw new OxArgumentNullException("setting");
            }
            if (ClassUtils.ClassIs(_typeOfSettingSage, setting) == true)
            {
                return ResultServiceHelper.FormatNewResultOK();
            }
            return ResultServiceHelper.FormatNewError(SR.SettingError_Invalid, setting.Title);
        }
        /// <summary>
        /// Passes when the connector type recorded in the schema matches SageConnector; otherwise
        /// the error names this connector's title and the schema's assembly title.
        /// </summary>
        public IResult SchemaEntityIsValid(ISchemaEntity schemaEntity)
        {
            if (ClassUtils.ClassIs(_typeOfConnector, schemaEntity.InformationsConnector.TypeOfConnector) == true)
            {
                return ResultServiceHelper.FormatNewResultOK();
            }
            return ResultServiceHelper.NewError(STRUtils.Format(SR.SettingError_InvalidSchema,
              SR.Title, schemaEntity.InformationsConnector.InfosAssembly.Title));
        }
        /// <summary>
        /// Deserializes an object, which must be a SageConnector setting; a null result throws
        /// because defaultSetting is false.
        /// </summary>
        public ISettingConnector LoadSetting(string fileName)
        {
            return FactorySageConnector.CheckAndCast(SerializationUtils.LoadObjectBinnary(fileName), false);
        }
        public ISettingConnector LoadSetting(byte[] bytes)
        {
            return FactorySageConnector.CheckAndCast(SerializationUtils.LoadObjectBinnary(bytes), false);
        }
        public ISettingConnector LoadSetting(Stream stream, bool leaveToOpen)
        {
            return FactorySageConnector.CheckAndCast(SerializationUtils.LoadObjectBinnary(stream, leaveToOpen), false);
        }
        /// <summary>
        /// Schema loading is handed to ConnectorHelper with SageConnector as the type argument.
        /// </summary>
        public ISchemaEntity LoadSchema(string fileName)
        {
            return ConnectorHelper.LoadSchema<SageConnector>(fileName);
        }
        public ISchemaEntity LoadSchema(byte[] bytes)
        {
            return ConnectorHelper.LoadSchema<SageConnector>(bytes);
        }
        public ISchemaEntity LoadSchema(Stream stream, bool leaveToOpen)
        {
            return ConnectorHelper.LoadSchema<SageConnector>(stream, leaveToOpen);
        }
        #endregion
        #region IDataFactoryConnector Members
        /// <summary>
        /// Only an SQL connection in Read mode is supplied, so this connector has no write
        /// connection.
        /// </summary>
        public IDataConnector NewConnectorReadOnly(string readConnectionString)
        {
            return new SageConnector(DataHelper.NewProviderConnection(DataHelper.NewOxSqlConnection(readConnectionString), OxdbProviderMode.Read));
        }
        /// <summary>
        /// Reads use the SQL connection and writes the ODBC connection.
        /// </summary>
        public IDataConnector NewConnector(string readConnectionString,
            string writeConnectionString)
        {
            return new SageConnector(DataHelper.NewProviderConnection(DataHelper.NewOxSqlConnection(readConnectionString),
                DataHelper.NewOxOdbcConnection(writeConnectionString)));
        }
        /// <summary>
        /// A null setting is replaced by a new default SettingConnectorSage instead of throwing.
        /// </summary>
        public IDataConnector NewConnector(ISettingConnector setting, string readConnectionString,
            string writeConnectionString)
        {
            return new SageConnector(DataHelper.NewProviderConnection(DataHelper.NewOxSqlConnection(readConnectionString),
                DataHelper.NewOxOdbcConnection(writeConnectionString)), CheckAndCast(setting, true));
        }
        /// <summary>
        /// Wraps the single string in an ODBC connection only, with no SQL connection.
        /// </summary>
        public IDataConnector NewConnector(string connectionString)
        {
            return new SageConnector(DataHelper.NewProviderConnection(DataHelper.NewOxOdbcConnection(connectionString)));
        }
        public IDataConnector NewConnector(IOxdbProviderConnection providerConnection)
        {
            // The provider connection is passed through unchanged, so null is rejected here before
            // SageConnector receives it.
            if (providerConnection == null)
            {
                throw new OxArgumentNullException("providerConnection");
            }
            return new SageConnector(providerConnection);
        }
        /// <summary>
        /// Same single ODBC connection as above, with a null setting falling back to a default one.
        /// </summary>
        public IDataConnector NewConnector(ISettingConnector setting,
            string connectionString)
        {
            return new SageConnector(DataHelper.NewProviderConnection(DataHelper.NewOxOdbcConnection(connectionString)),
                CheckAndCast(setting, true));
        }
        #endregion
    }
}
