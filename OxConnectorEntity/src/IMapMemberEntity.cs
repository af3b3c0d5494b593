/*
 * Mapping state of one entity member. It holds the member's description, the schema and column it
 * maps to, a key flag, an index, a default value and a callback. ConvertDefaultValueTo turns a
 * default given as text into a typed value wrapped in a result. IsError and Result report mapping
 * problems for this member.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using OxConnectorEntity.CallBack;
using System;

namespace OxConnectorEntity
{
    public interface IMapMemberEntity
    {
        Object Tag { get; set; }
        IDataResult<Object> ConvertDefaultValueTo(string strValue);
        IDescriptionEntity DescriptionEntity { get; }
        bool IsError { get; }
        bool IsMap { get; }
        IMapColumn MapColumn { get; }
        IDescriptionMemberEntity MemberEntity { get; }
        ISchemaEntity SchemaEntity { get; }
        IResult Result { get; }
        bool IsKey { get; set; }
        int Index { get; }
        Object DefaultValue { get; set; }
        IMapMemberEntityCallBack CallBack { get; set; }
        bool IsAutoMap { get; }
    }
}
