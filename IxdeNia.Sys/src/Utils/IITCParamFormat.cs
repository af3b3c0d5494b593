/*
 * Format parameter header with a readable value, the read side of IITCParamFormatSet.
 */
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
    public interface IITCParamFormat : IITCHeaderParamFormat
    {
        object ParamValue { get; }
    }
}
