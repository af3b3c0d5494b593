/*
 * Reads a field value from the current record. Both GetValue overloads find the mapped field
 * through the owner's provider, by position or by name. DoGetValue then asks that field to extract
 * its value from the record object, and subclasses can override DoGetValue to change the
 * extraction.
 */
using System;

using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCData
{
	[Serializable()]
	public class ITCProviderFieldsReader : ITCObject, IITCProviderFieldsReader
	{




		#region Methods

		protected virtual object DoGetValue(IITCDataObjectRecord owner, IITCMapChamp mapField, object currentRecord)
		{
			return mapField.GetValue(currentRecord);
		}
		#endregion


		#region Implement IITCProviderFieldsReader Member

		/// <param name="owner"></param>
		/// <param name="idx"></param>
		/// <param name="currentRecord"></param>
		public object GetValue(IITCDataObjectRecord owner, int idx, object currentRecord)
		{
			// Position lookup is done on the owner's active field list, so the index must lie
			// between 0 and the owner's FieldCount minus one.
			return DoGetValue(owner, owner.ProviderMapField.GetMapFieldByIdx(idx), currentRecord);
		}

		/// <param name="owner"></param>
		/// <param name="name"></param>
		/// <param name="currentRecord"></param>
		public object GetValue(IITCDataObjectRecord owner, string name, object currentRecord)
		{
			return DoGetValue(owner, owner.ProviderMapField.GetMapFieldByName(name), currentRecord);
		}




		#endregion
		#region Implement IITCSyncClasse Member
		/// <summary>
		/// Not serialized; after deserialization the getter creates a new lock object on first use.
		/// </summary>
		[NonSerialized()]
		private object syncRoot = null;

		public object SyncRoot
		{
			get
			{
				if (syncRoot == null)
				{
					System.Threading.Interlocked.CompareExchange(ref syncRoot, new object(), null);
				}
				return syncRoot;
			}


		}

		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}


		#endregion




	}
}
