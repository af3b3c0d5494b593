/*
 * For each mapped customer row, reads DomicilioEnvio as a short and, when it is non-zero, hands
 * the user entity and that number to InnerServicesHelper.GetShippingAddress. No per-run state is
 * built, so the begin and end hooks do nothing and every row is handled on its own.
 */
namespace Ox.SageMuranoConnector.CallBackClass
{
	#region Références

	using System;

	using Ox.SageMuranoConnector.Helper;
	using Ox.CommonApplicationServices;
	using IxdeNia.Sys.Utils;
	using IxdeNia.Sys.ITCData.Utils;
	using Ox.WinApplicationServices.WinEntity;
	using Ox.SageConnector.CallBackClass;

	#endregion

	/// <summary>
	/// Loads a shipping address for the user depending on the row's DomicilioEnvio flag.
	/// </summary>
	[Serializable]
	public sealed class UserShippingAddressCallBack : OxConnectorEntity.CallBack.AbstractMapEntityCallBack,ISageCallBack
	{
		#region Variables membres
		/// <summary>
		/// Marked NonSerialized, so after deserialization it stays null until the Connection setter
		/// assigns it again.
		/// </summary>
		[NonSerialized]
		private Ox.Sys.OxServices.Data.IOxdbProviderConnection connection;

		#endregion

		#region Properties

		#endregion

		#region Méthodes privées

		#endregion

		#region Méthodes protected

		protected override Ox.Sys.OxServices.Contracts.IResult DoOnCallBack(object sender, OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
		{
			// The current entity must be a DataPlugUserEntity; any other type makes this cast
			// throw InvalidCastException.
			DataPlugUserEntity lUser = (DataPlugUserEntity)args.CurrentEntity;
			short shippingAddressFlag;

			shippingAddressFlag = DBUtils.Cast<short>(args.CurrentRow["DomicilioEnvio"]);

			// A non-zero flag is the number of the customer's shipping address, which the helper
			// loads; 0 names none.
			if (shippingAddressFlag != 0)
			{
				InnerServicesHelper.GetShippingAddress(lUser, shippingAddressFlag);
			}

			// The result is OK whether or not an address was loaded.
			return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}
		#endregion

		#region Méthodes publiques
		/// <summary>
		/// Returning true matches the Serializable attribute; only the connection is left out of
		/// the serialized state.
		/// </summary>
		public override bool IsSerializable
		{
			get
			{
				return true;
			}
		}

		#endregion

		protected override Ox.Sys.OxServices.Contracts.IResult DoOnBeginCallBack(object sender, OxConnectorEntity.CallBack.IBeginMapEntityCallBackArgs args)
		{
			return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, OxConnectorEntity.CallBack.IEndMapEntityCallBackArgs args)
		{
		}
		#region Constructeurs

		#endregion
		Ox.Sys.OxServices.Data.IOxdbProviderConnection ISageCallBack.Connection
		{
			set
			{
				connection = value;
			}
		}
	}
}
