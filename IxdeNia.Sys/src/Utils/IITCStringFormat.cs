/*
 * Builds a string from a Format template and a set of parameters identified by name. Parameters
 * are added, removed or valued through SetValue by identifier. DoFormat produces the result,
 * optionally with an IFormatProvider. Count and ContainsParamFormat inspect the set.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Utils
{
    public interface IITCStringFormat : IDisposable
    {
        void Add(IITCParamFormat param);
        void AddRange(params IITCParamFormat[] paramArray);
        void Clear();
        Boolean ContainsParamFormat(String identif);
        Int32 Count { get; }
        String[] FieldsNotUsed { get; }
        String Format { get; set; }
        void Remove(IITCParamFormat param);
        void SetValue(String identif, Object valueParam);
        String StringFormat { get; }
        string DoFormat();
        string DoFormat(IFormatProvider provider);
    }
}
