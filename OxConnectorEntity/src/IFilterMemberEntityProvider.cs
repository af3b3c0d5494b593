/*
 * Decides for a given schema and member whether that member is browsable; instances are
 * disposable.
 */
using System;
using System.ComponentModel;
using Ox.Sys.OxServices.Entity;

namespace OxConnectorEntity
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface IFilterMemberEntityProvider : IDisposable
    {
        bool Browsable(ISchemaEntity schemaEntity, IDescriptionMemberEntity descriptionMemberEntity);
    }
}
