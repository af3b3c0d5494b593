/*
 * Entity that is also a non-generic IList, exposing its items as a settable typed array.
 */
using System.Collections;

namespace Ox.Sys.OxServices.Entity.OxCollections.OxGeneric
{
    public interface IEntityList<T> : IEntity, IList where T: IEntity
    {

        #region Public properties

        T[] EntityList { get; set; }

        #endregion
    }
}
