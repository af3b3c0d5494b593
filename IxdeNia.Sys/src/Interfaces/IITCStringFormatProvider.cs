using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Interfaces
{
    /// <summary>
    /// Une interface de Mise en forme de string
    /// </summary>
    public interface IITCStringFormatProvider : IDisposable
    {
        /// <summary>
        /// Overloads taking IITCParamFormat arrays bind values by identifier; the object overloads
        /// bind by position.
        /// </summary>
        string Format(IFormatProvider provider, string format, IITCParamFormat[] args);
        string Format(string format, IITCParamFormat[] args);
        string Format(IFormatProvider provider, string format, object[] args);
        string Format(string format, object[] args);
    }
}
