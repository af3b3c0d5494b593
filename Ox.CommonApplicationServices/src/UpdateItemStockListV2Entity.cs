using Ox.CommonApplicationServices.Contracts;
using System;
using System.Collections.Generic;
using Ox.Sys.OxServices.Entity.OxCollections.OxGeneric;
using Ox.CommonApplicationServices.ValidatorClasses;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// List de mise a jour du stock
	/// </summary>
	[XmlRoot(XMLRootName.UpdateItemStockList)]
    [ServiceValidator(typeof(ProductQtyV2Validator))]
    [Serializable]
    public class UpdateItemStockListV2Entity : OxEntityList<UpdateItemStockV2Entity>, IUpdateItemStockListV2Entity
	{
		public UpdateItemStockListV2Entity()
		   : base()
		{
		}

		/// <summary>
		/// Entity Collection constructor
		/// </summary>
		/// <param name="collection"></param>
		public UpdateItemStockListV2Entity(IEnumerable<UpdateItemStockV2Entity> collection)
			: base(collection)
		{
		}

		/// <summary>
		/// Entity Collection constructor
		/// </summary>
		/// <param name="capacity"></param>
		public UpdateItemStockListV2Entity(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// This is hidden from XML so the items are not written twice. Serialization goes through
		/// the OxEntityList base.
		/// </summary>
		[XmlIgnore]
		 public UpdateItemStockV2Entity[] ItemStockList { get { return base.GetSetEntitiesArray; } set { base.GetSetEntitiesArray = value; } }


		/// <summary>
		/// Casting of the interface list
		/// </summary>
		IUpdateItemStockV2Entity[] IEntityList<IUpdateItemStockV2Entity>.EntityList
		{
			// The interface view converts to and from the concrete item type in both directions,
			// and storage stays in the base array.
			get { return CollectionUtils.ArrayCast<UpdateItemStockV2Entity, IUpdateItemStockV2Entity>(base.GetSetEntitiesArray); }
			set { base.GetSetEntitiesArray = CollectionUtils.ArrayCastSet<IUpdateItemStockV2Entity, UpdateItemStockV2Entity>(value); }
		}

	}
}
