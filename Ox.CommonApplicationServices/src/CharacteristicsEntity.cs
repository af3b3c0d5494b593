/*
 * Collection entity holding characteristics for an item identified by ItemSKU, serialized as
 * repeated Characteristic elements and validated by CharacteristicsValidator. Every operation
 * forwards to one ITCInterfaceList, which the class exposes both as concrete CharacteristicEntity
 * arrays and as interface-typed ones. The copy constructor takes ItemSKU and the items from
 * another ICharacteristicsEntity. With extract true, the items move into this entity and the
 * source is cleared with disposeAll false. With extract false, AddRange is asked to clone and
 * throws OxNotImplementedException. ExpliciteDispose disposes the inner list and nulls it, after
 * which every member that touches the list dereferences null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.ModelException;
using Ox.CommonApplicationServices.Resources;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.ValidatorClasses;

namespace Ox.CommonApplicationServices
{
	[XmlRoot("Characteristics")]
	[ServiceValidator(typeof(CharacteristicsValidator))]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	[Serializable()]
	public class CharacteristicsEntity : ValnetiaEntity, ICharacteristicsEntity
	{
		#region Members

		private ITCInterfaceList<CharacteristicEntity, ICharacteristicEntity> _Characteristics;
		#endregion

		#region Constructor
		internal CharacteristicsEntity()
		{
			_Characteristics = new ITCInterfaceList<CharacteristicEntity, ICharacteristicEntity>();
		}
		#region methodAddRange
		/// <summary>
		/// A clone request throws before anything is added, so the list stays as it was; otherwise
		/// the items are added as given.
		/// </summary>
		protected virtual void AddRange(IEnumerable<ICharacteristicEntity> items, bool disposeSource, bool clone)
		{
			if (clone)
				throw new OxNotImplementedException("Clone not implemented");
			_Characteristics.AddRangeIT(items);
		}
		#endregion


		public CharacteristicsEntity(ICharacteristicsEntity entity, bool extract)
			: base(entity)
		{
			_Characteristics = new ITCInterfaceList<CharacteristicEntity, ICharacteristicEntity>();
			ItemSKU = entity.ItemSKU;
			// Items are added before the source is cleared, so the same objects end up held by
			// this entity rather than by the source.
			if (extract)
			{
				AddRange(entity.ToArray(), false, false);
				entity.Clear(false);
			}
			else
				AddRange(entity.ToArray(), false, true);
		}
		#endregion

		#region ExpliciteDispose
		protected override void ExpliciteDispose()
		{
			try
			{
				_Characteristics.Dispose();
				_Characteristics = null;
			}
			finally { base.ExpliciteDispose(); }
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets ou sets ItemSKU
		/// </summary>
		public string ItemSKU
		{
			get;
			set;
		}

		/// <summary>
		/// Liste des caracteristiques a ajouter au produit.
		/// </summary>
		[XmlElement("Characteristic")]
		public virtual CharacteristicEntity[] Characteristics
		{
			get
			{
				return _Characteristics.ToArray();
			}
			set
			{
				// Existing items are cleared with disposeAll true before the new array is added,
				// and the interface setter follows the same order.
				_Characteristics.Clear(true);
				_Characteristics.AddRange(value);
			}
		}
		/// <summary>
		/// Liste des caracteristiques a ajouter au produit.
		/// </summary>		
		ICharacteristicEntity[] ICharacteristicsEntity.Characteristics
		{
			get
			{
				return _Characteristics.ToArrayIT();
			}
			set
			{
				_Characteristics.Clear(true);
				_Characteristics.AddRangeIT(value);
			}
		}
		#endregion

		public void Add(ICharacteristicEntity characteristicEntity)
		{
			_Characteristics.Add(characteristicEntity);

		}
		public void Clear()
		{
			_Characteristics.Clear();
		}
		public bool IsEmpty
		{
			get
			{
				return _Characteristics.IsEmpty;
			}
		}
		public CharacteristicEntity[] Extract()
		{
			return _Characteristics.Extract();
		}

		public ICharacteristicEntity[] ExtractIT()
		{
			return _Characteristics.ExtractIT();
		}

		/// <summary>
		/// Returns whatever the inner list's ExtractIT reports for that item.
		/// </summary>
		public bool Extract(ICharacteristicEntity item)
		{
			return _Characteristics.ExtractIT(item);
		}
		public void Clear(bool disposeAll)
		{
			_Characteristics.Clear(disposeAll);
		}
		public ICharacteristicEntity[] ToArray()
		{
			return _Characteristics.ToArrayIT();
		}
		/// <summary>
		/// SyncRoot is the entity itself and IsSynchronized is always false, so callers sharing an
		/// instance across threads must lock on it themselves.
		/// </summary>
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
			get { return _Characteristics.Count; }
		}
	}
}
