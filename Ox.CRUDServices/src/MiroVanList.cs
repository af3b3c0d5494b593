using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxSecurity;

namespace Ox.CRUDServices
{
	/// <summary>
	/// Data List for Valnetia Data
	/// </summary>
	public class MiroVanList<T, IT> : OxInnerDataList<T, IT>
		where T : IValnetiaData, IT
	{

		/// <summary>
		/// Delete list
		/// </summary>
		/// <param name="commandName">Command selection name</param>
		/// <param name="instance">instance</param>
		/// <returns>data number deleted</returns>
		public int DeleteList(string commandName, IT instance)
		{
			// The instance must really be a T; otherwise this cast throws before anything runs.
			T dataObject = (T)(object)instance;
			// Overwrites any account the caller set, so a delete only reaches rows of the caller's
			// account. Identity must not be null here.
			dataObject.AccountsId = this.Identity.AccountId;
			return this.ExcecuteDeleteList(commandName, instance);
		}

		/// <summary>
		/// Update list
		/// </summary>
		/// <param name="commandName">Command selection name</param>
		/// <param name="instance">instance</param>
		/// <returns>data number updated</returns>
		public int UpdateList(string commandName, IT instance)
		{
			// Same cast rule as DeleteList.
			T dataObject = (T)(object)instance;
			// Stamps the caller's account before the update, whatever value the instance held.
			dataObject.AccountsId = this.Identity.AccountId;
			return this.ExcecuteUpdateList(commandName, instance);
		}

		/// <summary>
		/// Valnetia data list constructor
		/// </summary>
		public MiroVanList() : base(typeof(T))
		{
		}

		/// <summary>
		/// Valnetia data list constructor
		/// </summary>
		public MiroVanList(IAgregatIdentity agregatIdentity)
			: base(agregatIdentity.Identity, typeof(T))
		{
		}

		/// <summary>
		/// Valnetia data list constructor
		/// </summary>
		public MiroVanList(IWSIdentity identity)
			: base(identity, typeof(T))
		{
		}

		/// <summary>
		/// Valnetia data list constructor
		/// </summary>
		public MiroVanList(T data) : base(data.GetType()) { }

		/// <summary>
		/// Valnetia data list constructor
		/// </summary>
		public MiroVanList(IAgregatIdentity agregatIdentity, T data)
			: base(agregatIdentity.Identity, data.GetType())
		{
		}

		/// <summary>
		/// Valnetia data list constructor
		/// </summary>
		public MiroVanList(IWSIdentity identity, T data)
			: base(identity, data.GetType())
		{
		}

		/// <summary>
		/// Valnetia data list constructor
		/// </summary>
		public MiroVanList(IT data)
			: base(data.GetType())
		{
		}

		/// <summary>
		/// Valnetia data list constructor
		/// </summary>
		public MiroVanList(IAgregatIdentity agregatIdentity, IT data)
			: base(agregatIdentity.Identity, data.GetType())
		{
		}

		/// <summary>
		/// Valnetia data list constructor
		/// </summary>
		public MiroVanList(IWSIdentity identity, IT data)
			: base(identity, data.GetType())
		{
		}



	}
}
