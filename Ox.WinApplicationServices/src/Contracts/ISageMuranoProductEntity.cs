/*
 * Adds a tax code, a color, a size group and an InitQty flag to the data plug and common V2
 * product entity contracts.
 */
namespace Ox.WinApplicationServices.Contracts
{
  public interface ISageMuranoProductEntity : IDataPlugProductEntity, Ox.CommonApplicationServices.Contracts.IProductV2Entity
  {
    byte SageMuranoProductTaxCode { get; set; }
    short SageMuranoProductColor { get; set; }
    short SageMuranoProductSizeGroup { get; set; }
    bool InitQty { get; set; }
  }
}
