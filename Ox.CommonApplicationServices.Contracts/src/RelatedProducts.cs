/*
 * Declares a link between two products, an item and a related item, with an optional position, and
 * a factory that creates such links.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    public interface IRelatedProductEntity : Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        IProductIdEntity RelatedItem { get; set; }
        IProductIdEntity Item { get; set; }
        int? Position { get; set; }
    }
    public interface IRelatedProductsFactory
    {
        IRelatedProductEntity NewRelatedProductEntity();
    }
}
