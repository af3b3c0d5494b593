/*
 * Single-field criterion with a Condition, a settable Valeur typed by a settable DbType, and
 * separate flags for null, DBNull, or either.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
    using System;
    using System.Data;

    public interface IITCSimpleExpression : IITCCritere, IITCExpressionBuilder, IDisposable
    {
        bool IsDBNull { get; }

        bool IsNull { get; }

        bool IsNullOrDBNull { get; }

        SQLCondition Condition { get; }

        DbType DbType { get; set; }

        object Valeur { get; set; }
    }
}
