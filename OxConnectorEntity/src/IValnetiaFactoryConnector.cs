/*
 * Base contract of connector factories. It provides default and new settings, read-only copies,
 * and validation of settings and schemas returning an IResult. It also loads settings and schemas
 * from a file, a byte array or a stream.
 */
using System;
using System.IO;
using Ox.Sys.OxServices.Contracts;

namespace OxConnectorEntity
{
    public interface IValnetiaFactoryConnector : IDisposable
    {
        ISettingConnector Default { get; }
        ISettingConnector ReadOnly(ISettingConnector setting);
        ISettingConnector NewSetting(ISettingConnector setting, bool readOnly);
        ISettingConnector NewSetting();
        IResult SettingIsValid(ISettingConnector setting);
        IResult SchemaEntityIsValid(ISchemaEntity schemaEntity);
        ISettingConnector LoadSetting(string fileName);
        ISettingConnector LoadSetting(byte[] bytes);
        ISettingConnector LoadSetting(Stream stream, bool leaveToOpen);
        ISchemaEntity LoadSchema(string fileName);
        ISchemaEntity LoadSchema(byte[] bytes);
        ISchemaEntity LoadSchema(Stream stream, bool leaveToOpen);
    }
}
