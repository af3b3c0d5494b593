/*
 * Column-mapping contracts. LoadMappingOption chooses how a mapping load treats existing entries.
 * IMapColumn adds a result, conversion state, an ignore-idle-error flag with changing and changed
 * events, and the source column name to IMapInfo. The internal ISetResultMapColumn makes the
 * result service writable within this assembly only.
 */
using System;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using OxConnectorEntity.Contracts;

namespace OxConnectorEntity
{
    [Serializable]
    public enum LoadMappingOption
    {
        /// <summary>
        /// Add is 0, AddClear 1, Update 2 and NoChange 3.
        /// </summary>
        Add,
        AddClear,
        Update,
        NoChange,
    }
    public interface IMapColumn : IMapInfo, IComparable, IComparable<IMapColumn>
    {
        event MapColumnIgnoreIdleErrorChangingHandler IgnoreIdleErrorChanging;
        event MapColumnIgnoreIdleErrorChangedHandler IgnoreIdleErrorChanged;
        IResult Result { get; }
        bool CanConvert { get; }
        IConnectorDataConverter Converter { get; }
        bool IgnoreIdleError { get; set; }
        string ColumnNameSource { get; }
    }
    internal interface ISetResultMapColumn : IMapColumn, IMapInfo, IComparable, IComparable<IMapColumn>
    {
        /// <summary>
        /// Settable only inside this assembly, since the interface is internal.
        /// </summary>
        ResultService ResultService { get; set; }
    }
}
