/*
 * Groups three lists of related products. The getters expose IValnetiaEntity arrays, but the Add
 * methods take the concrete ValnetiaEntity class, so other implementations of the interface cannot
 * be added.
 */
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;


namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProductRelatedItemsEntity : IValnetiaEntity
    {
        
        IValnetiaEntity[] UpSell { get; }
        IValnetiaEntity[] CrossSell { get; }
        IValnetiaEntity[] LinkedItems { get; }

        void AddCrossSell(ValnetiaEntity valnetiaEntity);
        void AddUpSell(ValnetiaEntity valnetiaEntity);
        void AddLinkedItems(ValnetiaEntity valnetiaEntity);
    }
}
