/*
 * A category holding child categories of the same type, which forms a recursive tree.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductCategoryTreeEntity : IProductCategoryEntity, IValnetiaEntity
    {
        IProductCategoryTreeEntity[] ChildCollection { get; }
    }
}
