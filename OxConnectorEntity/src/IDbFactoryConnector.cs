/*
 * Factory for database connectors. Its overloads take one connection string, or separate read and
 * write strings, optionally with a setting; NewConnectorReadOnly takes only a read string.
 */
using System.ComponentModel;

namespace OxConnectorEntity
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface IDbFactoryConnector : IValnetiaFactoryConnector
    {
        IDataConnector NewConnectorReadOnly(string readConnectionString);
        IDataConnector NewConnector(string readConnectionString, string writeConnectionString);
        IDataConnector NewConnector(ISettingConnector setting, string readConnectionString, string writeConnectionString);
        IDataConnector NewConnector(string connectionString);
        IDataConnector NewConnector(ISettingConnector setting, string connectionString);
    }
}
