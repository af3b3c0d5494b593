/*
 * Dictionary holding one T per map class, plus the request type and a Rupture flag.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using System.Collections;
    using System.Collections.Generic;

    public interface IITCProviderSQLResult<T> : IDictionary<IITCMapClasse, T>, ICollection<KeyValuePair<IITCMapClasse, T>>, IEnumerable<KeyValuePair<IITCMapClasse, T>>, IEnumerable
    {
        ITCTypeRequete TypeRequete { get; }

        bool Rupture { get; }
    }
}
