/*
 * Maps an entity's members to source columns and holds everything that goes with that mapping.
 * This covers settings, number format, the connector information, per-column converters inherited
 * from ISchemaEntityMapColumnConverter, entity callbacks, an optional data-row proxy and member
 * aliases. Columns are bound with SetMapColumn, read back through GetMapColumn and the member
 * lists, and removed with RemoveMap, RemoveOnlyMap or ClearMap. The schema saves itself as bytes,
 * to a stream or to a file. Aliases are built, loaded and saved in XML or binary form on their
 * own.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using OxConnectorEntity.CallBack;
using OxConnectorEntity.Contracts;

namespace OxConnectorEntity
{
    public interface ISchemaEntity : IDisposable, IFormatProvider, ISchemaEntityMapColumnConverter
    {
        bool IsSchemaSAV { get; }
        Object Tag { get; set; }
        Version InternalVersion { get; }
        Version Vers { get; set; }
        bool BackupSettings { get; }
        bool IsSettingSupported(ISettingConnector setting);
        bool IsEntitySupported(Type typeOfEntity);
        bool IsConnectorSupported(Type typeOfConnector);
        ISettingConnector Setting { get; set; }
        NumberFormatInfo NumberFormat { get; }
        IInformationConnector InformationsConnector { get; }
        IConnectorDataConverter ConnectorDataConverter { get; }
        IDescriptionEntity DescriptionEntity { get; }
        IMapColumn[] Mapping { get; }
        IDescriptionMemberEntity[] MembersIdentity { get; }
        IDescriptionMemberEntity[] MembersNotMapped { get; }
        IDescriptionMemberEntity[] MembersAutoMap { get; }
        IDescriptionMemberEntity[] MembersNotAutoMap { get; }
        IResult Result { get; }
        bool IsError { get; }
        bool SchemaError { get; }
        int ErrorCount { get; }
        int CountMapped { get; }
        /// <summary>
        /// Returns the serialized schema as bytes, while the other overloads write it to a stream
        /// or a file.
        /// </summary>
        byte[] SaveAs();
        void SaveAs(Stream stream);
        void SaveAs(Stream stream, bool leaveToOpen);
        void SaveAs(string fileName);
        void ClearMap();
        void RemoveMap(IDescriptionMemberEntity descriptionMemberEntity);
        void RemoveOnlyMap(IDescriptionMemberEntity descriptionMemberEntity);
        void LoadMapping(DataTable table);
        /// <summary>
        /// The option picks one of LoadMappingOption's values: Add, AddClear, Update or NoChange.
        /// </summary>
        void LoadMapping(DataTable table, LoadMappingOption option);
        bool ContainsMapDefinitionBySourceName(IMapColumn mapCol);
        void SetMapColumn(IMapColumn definitionMap,
         IDescriptionMemberEntity descriptionMemberEntity);
        void SetMapColumn(string nameColumn,
         IDescriptionMemberEntity descriptionMemberEntity);
        /// <summary>
        /// These overloads also take a default value as text and return the converted default
        /// inside an IDataResult.
        /// </summary>
        IDataResult<object> SetMapColumn(IMapColumn definitionMap,
         IDescriptionMemberEntity descriptionMemberEntity, string defaultValue);
        IDataResult<object> SetMapColumn(string nameColumn,
         IDescriptionMemberEntity descriptionMemberEntity, string defaultValue);
        bool IsMapped(string memberName);
        bool IsMapped(IDescriptionMemberEntity descriptionMemberEntity);
        IMapColumn GetMapColumn(string nameColumn);
        IMapColumn GetMapColumn(IDescriptionMemberEntity descriptionMemberEntity);
        IDescriptionMemberEntity GetDescriptionMemberEntityByIdentifName(string identifName);
        IDescriptionMemberEntity GetDescriptionMemberEntity(string destinationName);
        IDescriptionMemberEntity[] GetDescriptionMembersMandatoriesNotMapped();
        IDescriptionMemberEntity[] GetDescriptionMembersNotMapped();
        IMapMemberEntity[] GetMapMemberDescritonEntity();
        IMapMemberEntity[] GetMapMemberDescritonEntity(bool onlyMap);
        IMapMemberEntity GetMapDescriptionEntity(IDescriptionMemberEntity descriptionMemberEntity);
        IMapMemberEntity GetMapDescriptionEntity(string nameDescriptionMemberEntity);
        void Add(IMapEntityCallBack mapEntityCallBack);
        IMapEntityCallBack[] MapEntityCallBacks { get;}
        /// <summary>
        /// The dispose flag chooses whether the removed callback is also disposed; RemoveAll
        /// applies it to every callback.
        /// </summary>
        void Remove(IMapEntityCallBack mapEntityCallBack, bool dispose);
        void RemoveAll(bool dispose);
        /// <summary>
        /// Registers a callback together with a CallBackAction.
        /// </summary>
        void Add(OxConnectorEntity.CallBack.IMapEntityCallBack mapEntityCallBack, CallBackAction action);
        bool IsBrowsable(IDescriptionMemberEntity descriptionMemberEntity);
        bool CallBackDataRowProxyDefined { get; }
        ICallBackDataRowProxy CallBackDataRowProxy { get; }
        int CountCallBack { get; }
        IDescriptionEntityAlias Alias { get; set; }
        void RefreshMapAlias();
        void ClearAlias();
        IDescriptionEntityAlias BuildAlias();
        /// <summary>
        /// File-name alias loaders and savers return an IResult, stream loaders return nothing, and
        /// LoadStrXmlAlias takes the XML as a string.
        /// </summary>
        void LoadBinAlias(Stream stream, bool leaveToOpen);
        void LoadBinAlias(Stream stream);
        IResult LoadXmlAlias(string fileName);
        IResult LoadBinAlias(string fileName);
        IResult SaveXmlAlias(string fileName);
        IResult SaveBinAlias(string fileName);
        void LoadStrXmlAlias(string strXML);
    }
}
