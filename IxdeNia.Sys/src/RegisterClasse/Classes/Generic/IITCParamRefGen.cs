/*
 * Pairs a read-only sender with a parameter that can be replaced.
 */
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.RegisterClasse.Classes.Generic
{
    public interface IITCParamRefGen<TS, TP>
    {
        TS Sender { get; }
        TP Param { get; set; }
    }
}
