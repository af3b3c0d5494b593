/*
 * Criterion bound to a mapped field (MapChamp), exposing its member name, SQL field, inner field
 * and parameter names, plus IsDefine and IsJointure flags.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using System;

    public interface IITCMapChampExpression : IITCCritere, IDisposable
    {
        bool IsDefine { get; }

        bool IsJointure { get; }

        IITCMapChamp MapChamp { get; }

        string NameFieldOrProperty { get; }

        string SQLInnerNameChamp { get; }

        string SQLNameChamp { get; }

        string SQLNameParam { get; }
    }
}
