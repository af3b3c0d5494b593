/*
 * Collection of connecteur elements keyed by ClassFullName, exposed to ManagerConfigQuery through
 * IITCInfosConnecteurManagerQueryCollection. The explicit interface members accept interface-typed
 * items, pass each to Validate, then cast it with as to the concrete element before calling the
 * base member.
 */
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.Config;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
	#region ITCInfosConnecteurManagerQueryCollection
	public class ITCInfosConnecteurManagerQueryCollection : ITCConfigurationElementCollection<ITCInfosConnecteurManagerQuery>, IITCInfosConnecteurManagerQueryCollection
	{
		public ITCInfosConnecteurManagerQueryCollection () 
		{
		}
		
		/// <summary>
		/// True makes the base collection reject a second entry with the same ClassFullName.
		/// </summary>
		protected override bool ThrowOnDuplicate
		{
			get
			{
				return true;
			}
		}
		
		protected override object GetElementKey(ITCInfosConnecteurManagerQuery element)
		{
			return element.ClassFullName;
		}

		#region IITCConfigurationElementCollection<IITCInfosConnecteurManagerQuery> Members

		/// <summary>
		/// Validate runs before the cast, so its checks see the item as the caller passed it.
		/// </summary>
		void IITCConfigurationElementCollection<IITCInfosConnecteurManagerQuery>.Add(IITCInfosConnecteurManagerQuery item)
		{
			this.Validate (item);
			this.Add ( item as ITCInfosConnecteurManagerQuery ) ;
		}

        /// <summary>
        /// The key is a class full name, since ManagerConfigQuery passes Type.FullName.
        /// </summary>
        IITCInfosConnecteurManagerQuery IITCConfigurationElementCollection<IITCInfosConnecteurManagerQuery>.GetElementByKey(object key)
        {
            return this.GetElementByKey(key);
        }


		void IITCConfigurationElementCollection<IITCInfosConnecteurManagerQuery>.Remove(IITCInfosConnecteurManagerQuery item)
		{
			this.Validate (item);
			this.Remove ( item as ITCInfosConnecteurManagerQuery ) ;
		}

		IITCInfosConnecteurManagerQuery IITCConfigurationElementCollection<IITCInfosConnecteurManagerQuery>.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this.Validate (value);
				this[index] = value as ITCInfosConnecteurManagerQuery;
			}
		}

		#endregion
	

	}
	#endregion ITCInfosConnecteurManagerQueryCollection
}
