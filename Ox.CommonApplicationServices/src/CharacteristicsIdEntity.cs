/*
 * Collection entity holding option type and value id pairs for the product given by ProductID,
 * serialized as repeated CharacteristicID elements and validated by CharacteristicsValidator, the
 * same validator as the name-based collection. Unlike that collection it derives from BaseEntity,
 * and its interface-typed view is named CharacteristicsId while the serialized property is
 * Characteristics. Every operation forwards to one ITCInterfaceList. The copy constructor moves
 * the source's items in and clears the source with disposeAll false when extract is true. When
 * extract is false, it requests a clone, which AddRange rejects with OxNotImplementedException.
 * After ExpliciteDispose nulls the list, any member that uses it dereferences null.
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
	[XmlRoot("CharacteristicsID")]
	[ServiceValidator(typeof(CharacteristicsValidator))]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	[Serializable()]
	public class CharacteristicsIdEntity : BaseEntity, ICharacteristicsIdEntity
	{
		#region Members

		private ITCInterfaceList<CharacteristicIdEntity, ICharacteristicIdEntity> _CharacteristicsId;
		#endregion

		#region Constructor
		internal CharacteristicsIdEntity()
		{
			_CharacteristicsId = new ITCInterfaceList<CharacteristicIdEntity, ICharacteristicIdEntity>();
		}
		#region methodAddRange
		/// <summary>
		/// A clone request throws before anything is added, leaving the list unchanged; otherwise
		/// the items are appended as given.
		/// </summary>
		protected virtual void AddRange(IEnumerable<ICharacteristicIdEntity> items, bool disposeSource, bool clone)
		{
			if (clone)
				throw new OxNotImplementedException("Clone not implemented");
			_CharacteristicsId.AddRangeIT(items);
		}
		#endregion


		public CharacteristicsIdEntity(ICharacteristicsIdEntity entity, bool extract)
			: base(entity)
		{
			_CharacteristicsId = new ITCInterfaceList<CharacteristicIdEntity, ICharacteristicIdEntity>();
			ProductID = entity.ProductID;
			// ProductID is copied before the items, so it is already set even when the clone
			// branch throws.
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
				_CharacteristicsId.Dispose();
				_CharacteristicsId = null;
			}
			finally { base.ExpliciteDispose(); }
		}
		#endregion

		#region Properties

		#region ProductID
		/// <summary>
		/// Plain int, so it defaults to 0 until assigned, unlike the nullable ids on each entry.
		/// </summary>
		public int ProductID
		{
			get;
			set;
		}
		#endregion

		/// <summary>
		/// Liste des caracteristiques a ajouter au produit.
		/// </summary>
		[XmlElement("CharacteristicID")]
		public virtual CharacteristicIdEntity[] Characteristics
		{
			get
			{
				return _CharacteristicsId.ToArray();
			}
			set
			{
				// Existing entries are cleared with disposeAll true before the new array is added;
				// the interface setter does the same.
				_CharacteristicsId.Clear(true);
				_CharacteristicsId.AddRange(value);
			}
		}
		/// <summary>
		/// Liste des caracteristiques a ajouter au produit.
		/// </summary>		
		ICharacteristicIdEntity[] ICharacteristicsIdEntity.CharacteristicsId
		{
			// The interface view reads and replaces the same inner list as Characteristics, only
			// typed as ICharacteristicIdEntity.
			get
			{
				return _CharacteristicsId.ToArrayIT();
			}
			set
			{
				_CharacteristicsId.Clear(true);
				_CharacteristicsId.AddRangeIT(value);
			}
		}
		#endregion

		public void Add(ICharacteristicIdEntity characteristicEntity)
		{
			_CharacteristicsId.Add(characteristicEntity);

		}
		public void Clear()
		{
			_CharacteristicsId.Clear();
		}
		public bool IsEmpty
		{
			get
			{
				return _CharacteristicsId.IsEmpty;
			}
		}
		public CharacteristicIdEntity[] Extract()
		{
			return _CharacteristicsId.Extract();
		}

		public ICharacteristicIdEntity[] ExtractIT()
		{
			return _CharacteristicsId.ExtractIT();
		}

		public bool Extract(ICharacteristicIdEntity item)
		{
			return _CharacteristicsId.ExtractIT(item);
		}
		public void Clear(bool disposeAll)
		{
			_CharacteristicsId.Clear(disposeAll);
		}
		public ICharacteristicIdEntity[] ToArray()
		{
			return _CharacteristicsId.ToArrayIT();
		}
		/// <summary>
		/// Returns the entity itself, and IsSynchronized below is always false, so concurrent
		/// callers must lock on SyncRoot themselves.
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
			get { return _CharacteristicsId.Count; }
		}
	}
}
