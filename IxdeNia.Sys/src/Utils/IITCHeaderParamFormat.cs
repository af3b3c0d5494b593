/*
 * Identity of a format parameter, comparable and equatable with others and disposable. It exposes
 * an identifier and that identifier's format-string form.
 */
using System;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
    public interface IITCHeaderParamFormat : IComparable, IComparable<IITCHeaderParamFormat>, IEquatable<IITCHeaderParamFormat>, IDisposable
    {
        string StringFormatIdentif { get; }
        string Identif { get; }
    }
}
