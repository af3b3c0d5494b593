/*
 * Holds the customer or contact import choice as three serialized flags, set in the constructor
 * and exposed through read-write properties. All of its mapping hooks return OK without changing
 * anything.
 */
using System;
using Ox.SageConnector.CallBackClass;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using OxConnectorEntity.CallBack;

namespace Ox.SageMuranoConnector.CallBackClass
{
	[Serializable]
	[CallBackId(1)]
	public sealed class UserCustomerOrContactsChoiceCallBack : AbstractMapEntityCallBack, ISageCallBack
	{
		/// <summary>
		/// These three flags are serialized with the callback. Only the connection field is
		/// excluded.
		/// </summary>
		private bool _importOnlyCustomers;

		private bool _importOnlyContacts;

		private bool _importAll;

		[NonSerialized]
		private IOxdbProviderConnection connection;

		public bool ImportOnlyCustomers
		{
			get => _importOnlyCustomers;
			set => _importOnlyCustomers = value;
		}

		public bool ImportOnlyContacts
		{
			get => _importOnlyContacts;
			set => _importOnlyContacts = value;
		}

		public bool ImportAll
		{
			get => _importAll;
			set => _importAll = value;
		}

		/// <summary>
		/// No per-row work is done; the flags only carry the chosen mode.
		/// </summary>
		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		public override bool IsSerializable => true;

		/// <summary>
		/// Stores the connection given through the interface; it is not serialized.
		/// </summary>
		IOxdbProviderConnection ISageCallBack.Connection
		{
			set => connection = value;
		}
		protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args)
		{
		}

		/// <summary>
		/// The flags are stored as passed in, with no check that only one of them is set.
		/// </summary>
		public UserCustomerOrContactsChoiceCallBack(bool importOnlyCustomers, bool importOnlyContacts, bool importAll)
		{
			_importOnlyCustomers = importOnlyCustomers;
			_importOnlyContacts = importOnlyContacts;
			_importAll = importAll;
		}
	}
}
