/*
 * Disposable description of one enum member: its name, value, label, description text and whether
 * it is browsable.
 */
using System;
using System.ComponentModel;

namespace IxdeNia.Sys.Utils
{
    public interface IITCEnumInformation : IDisposable
    {
        string Description { get; }
        string Libelle { get; }
        string Name { get; }
        object Value { get; }
        bool IsBrowsable { get; }
    }
}
