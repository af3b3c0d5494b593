/*
 * Factory for file connectors, opened from a file name and a password and optionally a setting.
 */
namespace OxConnectorEntity
{
    public interface IFactoryConnector : IValnetiaFactoryConnector
    {
        IFileConnector NewConnector(string fileName, string pswd);
        IFileConnector NewConnector(ISettingConnector setting, string fileName, string pswd);
    }
}
