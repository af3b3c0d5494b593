/*
 * Format parameter header whose value can be written but not read.
 */
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
    public interface IITCParamFormatSet : IITCHeaderParamFormat
    {
        object ParamValue { set; }
    }
}
