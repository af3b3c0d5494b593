/*
 * Criterion that also exposes table, table alias, alias and field names, including NameChampText.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Interfaces
{
    using System;

    public interface IITCExpressionBuilder : IITCCritere, IDisposable
    {
        string Alias { get; }

        string AliasTable { get; }

        string NameChamp { get; }

        string NameChampText { get; }

        string Table { get; }
    }
}
