/*
 * Defines a brand entity that adds only a Name string to IValnetiaEntity.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IBrandEntity : IValnetiaEntity
    {
        #region Properties

        string Name { get; set; }

        #endregion 
    }
}
