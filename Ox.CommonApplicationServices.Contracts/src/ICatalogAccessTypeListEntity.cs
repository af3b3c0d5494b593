using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Extends IValnetiaEntity, whereas the other list entities extend IEntity.
    /// </summary>
    public interface ICatalogAccessTypeListEntity : IValnetiaEntity
    {
        #region Properties

        ICatalogAccessTypeEntity[] CatalogAccessTypeList { get; }

        #endregion 
    }
}
