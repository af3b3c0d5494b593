/*
 * Defines the V2 bundle entity, which has the same members as IBundleEntity but holds
 * IBundledItemV2Entity items with double quantities. It keeps the same XML root name, Bundle.
 */
using System.Xml;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    [System.Xml.Serialization.XmlRootAttribute("Bundle")]
    public interface IBundleV2Entity : IValnetiaEntity, IITCMethodList<IBundledItemV2Entity>
    {
        #region Properties

        IBundledItemV2Entity[] BundledItems { get; set; }

        #endregion

        #region Methods

        void Add(IBundledItemV2Entity BundledItemV2Entity);

        void AddRange(IBundledItemV2Entity[] BundledItems);

        void Clear();

        int Count { get; }

        bool NoItemsFound();

        #endregion 
    }
}
