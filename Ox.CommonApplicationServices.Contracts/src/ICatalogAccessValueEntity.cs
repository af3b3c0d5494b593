/*
 * Defines a catalog access value entity that adds a Code and a Name to IValnetiaEntity.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{   
    public interface ICatalogAccessValueEntity : IValnetiaEntity
    {
        #region Properties

        string Code { get; set; }
        string Name { get; set; }

        #endregion 
    }
}
