/*
 * Carries one serialized flag for importing customer shipping addresses, fixed by the constructor
 * and exposed read-only. Its mapping hooks perform no work and return success for the begin and
 * row steps.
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
	public sealed class UserCustomerShippingAddressesCallBack : AbstractMapEntityCallBack, ISageCallBack
	{
		/// <summary>
		/// This flag is serialized with the callback and cannot change after construction, because
		/// the property has no setter.
		/// </summary>
		private bool _importCustomerShippingAddresses;

		public bool ImportCustomerShippingAddresses => _importCustomerShippingAddresses;

		[NonSerialized]
		private IOxdbProviderConnection connection;

		/// <summary>
		/// Every row is accepted unchanged with an OK result.
		/// </summary>
		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		public override bool IsSerializable => true;

		/// <summary>
		/// Accepts the connection through the interface; it is not serialized.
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
		/// Only the import flag is stored here.
		/// </summary>
		public UserCustomerShippingAddressesCallBack(bool importCustomerShippingAddresses)
		{
			_importCustomerShippingAddresses = importCustomerShippingAddresses;
		}
	}
}
