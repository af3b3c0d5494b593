/*
 * Defines a disposable category entity with a name, a language and a nullable parent id, so a
 * category may carry no parent id.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface ICategoryEntity : IValnetiaEntity, System.IDisposable
    {
        #region Properties

        string Name { get; set; }
        string Language { get; set; }
        int? ParentOxId { get; set; }
 
        #endregion 
    }
}
