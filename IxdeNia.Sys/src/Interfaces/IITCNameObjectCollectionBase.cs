using System.Collections;

namespace IxdeNia.Sys.Interfaces
{
    /// <summary>
    /// Collection of values by name (NameObjectCollectionBase).
    /// </summary>
    public interface IITCNameObjectCollectionBase : IEnumerable
    {
        int Count { get; }
    }
}
