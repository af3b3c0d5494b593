/*
 * Holds a version-2 bundle, whose items carry a double quantity, with one ITCInterfaceList field
 * behind every member. Items are serialized as repeated BundledItem elements through the concrete
 * array property and offered as IBundledItemV2Entity through the interface. BundleV2Validator,
 * attached by attribute, skips its checks when NoItemsFound is true and otherwise validates each
 * item.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
	[XmlRootAttribute("Bundle")]
	[System.Serializable]
	[ServiceValidator(typeof(BundleV2Validator))]
    public class BundleV2Entity : ValnetiaEntity, IBundleV2Entity, IITCMethodList<IBundledItemV2Entity>
	{
		private ITCInterfaceList<BundledItemV2Entity, IBundledItemV2Entity> _BundledItems;

		internal BundleV2Entity()
		{
			_BundledItems = new ITCInterfaceList<BundledItemV2Entity, IBundledItemV2Entity>();
		}

		/// <summary>
		/// Passing clone true throws OxNotImplementedException, so no item is added on that path.
		/// </summary>
		protected virtual void AddRange(IEnumerable<IBundledItemV2Entity> items, bool disposeSource, bool clone)
		{
			if (clone)
				throw new OxNotImplementedException("Clone not implemented");
			
			_BundledItems.AddRangeIT(items);
		}

		public BundleV2Entity(IBundleV2Entity entity, bool extract)
		{
			_BundledItems = new ITCInterfaceList<BundledItemV2Entity, IBundledItemV2Entity>();
			OxId = entity.OxId;
			// With extract true, the source's items are added and the source is then cleared with
			// disposeAll false, leaving this bundle holding them. With false, the clone request
			// throws.
			if (extract)
			{
				AddRange(entity.ToArray(), false, false);
				entity.Clear(false);
			}
			else
				AddRange(entity.ToArray(), false, true);
		}

		protected override void ExpliciteDispose()
		{
			// Base disposal still runs if the list's dispose throws. The nulled field makes later
			// member calls throw NullReferenceException.
			try
			{
				_BundledItems.Dispose();
				_BundledItems = null;
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}
		
		[XmlElement("BundledItem")]
        public virtual BundledItemV2Entity[] BundledItems
		{
			get { return _BundledItems.ToArray(); }
			// Clears the list with disposeAll true and then adds the new array, so assigning
			// replaces the items instead of adding to them.
			set
			{
				_BundledItems.Clear(true);
				_BundledItems.AddRange(value);
			}
		}

        IBundledItemV2Entity[] IBundleV2Entity.BundledItems
		{
			get { return _BundledItems.ToArrayIT(); }
			set
			{
				_BundledItems.Clear(true);
				_BundledItems.AddRangeIT(value);
			}
		}

        public void Add(IBundledItemV2Entity BundledItemV2Entity)
        {
            _BundledItems.Add(BundledItemV2Entity);
        }

        public void Clear()
        {
            _BundledItems.Clear();
        }

        public bool IsEmpty
        {
            get
            {
                return _BundledItems.IsEmpty;
            }
        }

        public BundledItemV2Entity[] Extract()
        {
            return _BundledItems.Extract();
        }

        public IBundledItemV2Entity[] ExtractIT()
        {
            return _BundledItems.ExtractIT();
        }

        public bool Extract(IBundledItemV2Entity item)
        {
            return _BundledItems.ExtractIT(item);
        }

        public void Clear(bool disposeAll)
        {
            _BundledItems.Clear(disposeAll);
        }

        public IBundledItemV2Entity[] ToArray()
        {
            return _BundledItems.ToArrayIT();
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }


        public int Count
        {
            get { return _BundledItems.Count; }
        }


        /// <summary>
        /// Determine si la bundle ne contient pas d'élements produit
        /// </summary>
        public bool NoItemsFound()
        {
            // Example: one item with a null OxId and SKU "" gives true, and the validator then
            // checks nothing. The same item with OxId 5 gives false, and so does an empty bundle.
            if (_BundledItems.Count == 1)
            {
                if (!_BundledItems[0].ProductId.OxId.HasValue && _BundledItems[0].ProductId.ItemSKU.IsNullOrEmpty())
                {
                    return true;
                }
            }
            return false;
        }

        public void AddRange(IBundledItemV2Entity[] BundledItems)
        {
            _BundledItems.AddRangeIT(BundledItems);
        }
	}
}
