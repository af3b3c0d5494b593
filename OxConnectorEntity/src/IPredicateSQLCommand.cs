using System;
using System.ComponentModel;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace OxConnectorEntity
{
    /// <summary>
    /// Filter condition bound to one table. Where renders it as SQL text.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface IPredicateSQLCommand : IDisposable
    {
        string TableName { get; }
        IITCCritere Predicate { get; set; }
        string Where();
    }
}
