/*
 * Service property metadata: order, identifier and display names, value type, default value,
 * option flags and field name.
 */
using System;

namespace Ox.Sys.OxServices
{
    public interface IServicePropertyInfos
    {
        Int32 Order { get; }

        String IdentifName { get; }

        String Name { get; }

        Type TypeOfValue { get; }

        Object DefaultValue { get; }

        ServicePropertyOptions Options { get; }

        String FieldName { get; }

    }
}
