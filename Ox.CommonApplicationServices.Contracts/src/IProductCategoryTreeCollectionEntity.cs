/*
 * Wraps the top-level category tree nodes; each node carries its own children.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductCategoryTreeCollectionEntity : IEntity
    {
        #region Accessors
        IProductCategoryTreeEntity[] ProductCategoryTreeList { get; }
        #endregion
    }

}
