/*
 * SchemaEntityAction names three schema changes, numbered 0 to 2. The two delegates are the
 * Changing and Changed handler signatures for a column's destination name.
 */
using System;

namespace OxConnectorEntity
{
    [Serializable]
    public enum SchemaEntityAction
    {
        IgnoreColumnChanged,
        ColumnNameDestinationChanged,
        IgnoreIdleErrorChang
    }
    public delegate void SchemaEntityColumNameDestinationChangingHandler(object sender, SchemaEntityColumNameDestinationChangingArgs args);
    public delegate void SchemaEntityColumNameDestinationChangedHandler(object sender, SchemaEntityColumNameDestinationChangedArgs args);
}
