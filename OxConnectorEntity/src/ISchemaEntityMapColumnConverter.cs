/*
 * Holds per-column data converters, addressed by column name, by member description or by map
 * column. ConvertTo turns either a DataRow cell or a value already in hand into the member's
 * value, wrapped in an IDataResult. ConverterAvailable reports whether a converter is set for a
 * column or member before a caller relies on one. Set and remove calls work on the same three
 * kinds of key.
 */
using System;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using OxConnectorEntity.Contracts;

namespace OxConnectorEntity
{
    public interface ISchemaEntityMapColumnConverter : IDisposable
    {
        IConnectorDataConverter GetDataConverter(string nameColumn);
        IConnectorDataConverter GetDataConverter(IDescriptionMemberEntity descriptionMemberEntity);
        void SetDataConverter(string nameColumn, IConnectorDataConverter converter);
        void SetDataConverter(IDescriptionMemberEntity descriptionMemberEntity, IConnectorDataConverter converter);
        void SetDataConverter(IMapColumn mapColumn, IConnectorDataConverter converter);
        void RemoveDataConverter(IDescriptionMemberEntity descriptionMemberEntity);
        void RemoveDataConverter(string nameColumn);
        void RemoveDataConverter(IMapColumn mapColumn);
        /// <summary>
        /// Row overloads take the cell from the given DataRow, while the object overloads below
        /// convert a value already in hand.
        /// </summary>
        IDataResult<object> ConvertTo(System.Data.DataRow row, IMapColumn mapColumn);
        IDataResult<object> ConvertTo(System.Data.DataRow row, string nameColumn);
        IDataResult<object> ConvertTo(System.Data.DataRow row, IDescriptionMemberEntity descriptionMemberEntity);
        IDataResult<object> ConvertTo(object value, IMapColumn mapColumn);
        IDataResult<object> ConvertTo(object value, string nameColumn);
        IDataResult<object> ConvertTo(object value, IDescriptionMemberEntity descriptionMemberEntity);
        bool ConverterAvailable(string nameColumn);
        bool ConverterAvailable(IDescriptionMemberEntity descriptionMemberEntity);
    }
}
