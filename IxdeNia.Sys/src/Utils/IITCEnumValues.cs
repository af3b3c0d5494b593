using System.Collections.Generic;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// The values of an enum, one IITCEnumInformation each.
    /// </summary>
    public interface IITCEnumValues<T> : IList<T> where T : IITCEnumInformation
    {
    }
}
