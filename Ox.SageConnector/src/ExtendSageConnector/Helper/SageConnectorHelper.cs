/*
 * Builds Sage connectors through one shared FactorySageConnector and attaches mapping callbacks to
 * a schema. The static constructor creates the factory once. Every GetConnector variant checks its
 * strings, passes them to the factory and casts the returned IDataConnector to ISageConnector. The
 * customization methods check their arguments. They then store a member callback and its tag on
 * that member's map description, or hand an entity-level callback to the schema itself.
 */
using Ox.Sys.OxServices.Data;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using Ox.SageConnector;

using OxConnectorEntity;
using OxConnectorEntity.CallBack;

namespace Ox.ExtendSageConnector.Helper
{
    static public class SageConnectorHelper
    {
        /// <summary>
        /// Shared by all calls and set only once, by the static constructor; it stays null when
        /// InternalInitializerSage.IsInit is not true at the moment the class is first used.
        /// </summary>
        static private FactorySageConnector factorySage;
        static SageConnectorHelper()
        {
            factorySage = init();
        }
        static private FactorySageConnector init()
        {
            if (InternalInitializerSage.IsInit == true)
            {
                return new FactorySageConnector();
            }
            return null;
        }
        
        /// <summary>
        /// Null and empty strings are rejected here, before the factory turns the string into a
        /// single ODBC-backed provider connection.
        /// </summary>
        static public ISageConnector GetConnector(string connectionString)
        {
            if (STRUtils.IsNullOrEmpty(connectionString) == true)
            {
                throw new OxArgumentNullException("connectionString");
            }
            return (ISageConnector)factorySage.NewConnector(connectionString);
        }
        static public ISageConnector GetConnectorReadOnly(string connectionString)
        {
            if (STRUtils.IsNullOrEmpty(connectionString) == true)
            {
                throw new OxArgumentNullException("connectionString");
            }
            return (ISageConnector)factorySage.NewConnectorReadOnly(connectionString);
        }
        /// <summary>
        /// Each string is checked on its own, so the exception names whichever one is missing.
        /// </summary>
        static public ISageConnector GetConnector(string connectionStringRead, string connectionStringWrite)
        {
            if (STRUtils.IsNullOrEmpty(connectionStringRead) == true)
            {
                throw new OxArgumentNullException("connectionStringRead");
            }
            if (STRUtils.IsNullOrEmpty(connectionStringWrite) == true)
            {
                throw new OxArgumentNullException("connectionStringWrite");
            }
            return (ISageConnector)factorySage.NewConnector(connectionStringRead, connectionStringWrite);
        }
        /// <summary>
        /// There is no null check here because FactorySageConnector.NewConnector throws
        /// OxArgumentNullException for a null providerConnection.
        /// </summary>
        static public ISageConnector GetConnector(IOxdbProviderConnection providerConnection)
        {
            return (ISageConnector)factorySage.NewConnector(providerConnection);
        }
        #region - Customization -

        /// <summary>
        /// Passes a null tag, so any Tag already on the member's map description is cleared.
        /// </summary>
        static public void SetMapMemberEntityCallBack(ISchemaEntity schemaEntity, string memberName, IMapMemberEntityCallBack mapMemberEntityCallBack)
        {
            SetMapEntityCallBack(schemaEntity, memberName, mapMemberEntityCallBack, null);
        }
        static public void SetMapEntityCallBack(ISchemaEntity schemaEntity, string memberName,
            IMapMemberEntityCallBack mapMemberEntityCallBack, object tag)
        {
            if (schemaEntity == null)
            {
                throw new OxArgumentNullException("schemaEntity");
            }
            if (memberName == null)
            {
                throw new OxArgumentNullException("memberName");
            }
            if (mapMemberEntityCallBack == null)
            {
                throw new OxArgumentNullException("mapMemberEntityCallBack");
            }
            // Tag and CallBack both overwrite earlier values, so a second call for the same member
            // replaces the first callback and its tag.
            IMapMemberEntity mapMemberEntity = schemaEntity.GetMapDescriptionEntity(memberName);
            mapMemberEntity.Tag = tag;
            mapMemberEntity.CallBack = mapMemberEntityCallBack;
        }
        static public void SetMapEntityCallBack(ISchemaEntity schemaEntity, IMapEntityCallBack mapEntityCallBack)
        {
            if (schemaEntity == null)
            {
                throw new OxArgumentNullException("schemaEntity");
            }
            if (mapEntityCallBack == null)
            {
                throw new OxArgumentNullException("mapEntityCallBack");
            }
            // The callback goes to the schema as a whole rather than to one member, so no member
            // name is needed.
            schemaEntity.Add(mapEntityCallBack);
        }

        #endregion
    }
}
