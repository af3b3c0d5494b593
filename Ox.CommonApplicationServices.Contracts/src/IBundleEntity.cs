/*
 * Defines a bundle entity, serialized under the XML root Bundle, that holds IBundledItemEntity
 * items with int quantities.
 */
using System.Xml;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    [System.Xml.Serialization.XmlRootAttribute("Bundle")]
    public interface IBundleEntity : IValnetiaEntity, IITCMethodList<IBundledItemEntity>
    {
        #region Properties

        /// <summary>
        /// The array can be replaced as a whole, separately from Add, AddRange and Clear.
        /// </summary>
        IBundledItemEntity[] BundledItems { get; set; }

        #endregion

        #region Methods

		void Add(IBundledItemEntity BundledItemEntity);

        void AddRange(IBundledItemEntity[] BundledItems);

        void Clear();

        int Count { get; }

        bool NoItemsFound();

        #endregion 
    }
}
