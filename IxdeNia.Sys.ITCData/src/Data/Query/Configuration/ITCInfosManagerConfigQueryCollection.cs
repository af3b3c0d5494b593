/*
 * Collection of manager elements keyed by Name, exposed through
 * IITCInfosManagerConfigQueryCollection; ManagerConfigQuery looks managers up in it by a
 * connecteur's NameManager. Explicit interface members run Validate on each interface-typed item,
 * then cast it with as to ITCInfosManagerConfigQuery for the base call.
 */
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.Config;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ITCInfosManagerConfigQueryCollection
	public class ITCInfosManagerConfigQueryCollection : ITCConfigurationElementCollection<ITCInfosManagerConfigQuery>, IITCInfosManagerConfigQueryCollection
	{
		public ITCInfosManagerConfigQueryCollection () 
		{
		}
		
		/// <summary>
		/// Makes the base collection reject two managers with the same Name, so each name resolves
		/// to at most one entry.
		/// </summary>
		protected override bool ThrowOnDuplicate
		{
			get
			{
				return true;
			}
		}
		
		protected override object GetElementKey(ITCInfosManagerConfigQuery element)
		{
			// Key read from each element; lookups must use the same Name text.
			return element.Name;
		}

		#region IITCConfigurationElementCollection<IITCInfosManagerConfigQuery> Members

        IITCInfosManagerConfigQuery IITCConfigurationElementCollection<IITCInfosManagerConfigQuery>.GetElementByKey(object key)
        {
            return this.GetElementByKey(key);
        }

		void IITCConfigurationElementCollection<IITCInfosManagerConfigQuery>.Add(IITCInfosManagerConfigQuery item)
		{
			this.Validate (item);
			this.Add ( item as ITCInfosManagerConfigQuery ) ;
		}

		void IITCConfigurationElementCollection<IITCInfosManagerConfigQuery>.Remove(IITCInfosManagerConfigQuery item)
		{
			this.Validate (item);
			this.Remove ( item as ITCInfosManagerConfigQuery ) ;
		}

		IITCInfosManagerConfigQuery IITCConfigurationElementCollection<IITCInfosManagerConfigQuery>.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this.Validate (value);
				this[index] = value as ITCInfosManagerConfigQuery;
			}
		}

		#endregion
	

	}
	#endregion ITCInfosManagerConfigQueryCollection
}
