/*
 * Mapped member defined by an Expression string, optionally backed by a field (IsField).
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    public interface IITCMapExpression : IITCMapChamp
    {
        string Expression { get; }

        IITCMapChamp FieldExpression { get; }

        string Identif { get; }

        bool IsField { get; }
    }
}
