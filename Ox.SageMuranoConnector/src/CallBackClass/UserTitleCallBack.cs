/*
 * Copies a customer's external id, courtesy title, contact phones, fax and names from the mapped
 * row onto the user entity. The external id is always assigned. The other values are read inside a
 * try block that swallows any exception, and each is written only when it ended up non-empty. A
 * failed or empty read therefore leaves the corresponding user field unchanged.
 */
namespace Ox.SageMuranoConnector.CallBackClass
{
	#region Références

	using System;
	using System.Data;

	using Ox.SageMuranoConnector.Helper;
	using Ox.CommonApplicationServices;
	using IxdeNia.Sys.Utils;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	using IxdeNia.Sys.ITCData.Utils;
	using Ox.WinApplicationServices.WinEntity;
	using Ox.SageConnector.CallBackClass;

	#endregion

	[Serializable]
	public sealed class UserTitleCallBack : OxConnectorEntity.CallBack.AbstractMapEntityCallBack,ISageCallBack
	{
		#region Variables membres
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
			DataPlugUserEntity lUser = (DataPlugUserEntity)args.CurrentEntity;
			string billingTitle = null;
			string billingPhone = null;
			string billingCellPhone = null;
			string billingFax = null;
			string firstName = null;
			string lastName = null;

			// Assigned outside the try block, so it is set even if the later reads fail.
			lUser.ExternalID = DBUtils.Cast<string>(args.CurrentRow["CodigoCliente"]);
			// Reads run in order. If one throws, it and all later variables stay null and their
			// fields are skipped below.
			try
			{
				// The courtesy code is turned into a title text by
				// InnerServicesHelper.GetContactTitle.
				billingTitle = InnerServicesHelper.GetContactTitle(DBUtils.Cast<string>(args.CurrentRow["CodigoCortesiaLc"]));
				billingPhone = DBUtils.Cast<string>(args.CurrentRow["TelefonoContactoLc"]);
				billingCellPhone = DBUtils.Cast<string>(args.CurrentRow["Telefono2ContactoLc"]);
				billingFax = DBUtils.Cast<string>(args.CurrentRow["FaxContactoLc"]);
				firstName = DBUtils.Cast<string>(args.CurrentRow["Nombre"]);
				lastName = DBUtils.Cast<string>(args.CurrentRow["Apellido1"]);

				// A surname longer than 30 characters is replaced by the first piece STRUtils.Cut
				// returns for a limit of 30.
				if (lastName.Length > 30)
				{
					lastName = STRUtils.Cut(lastName, 30, true, 1)[0];
				}
			}
			catch
			{
			}

			if (STRUtils.IsNullOrEmpty(billingTitle) == false)
			{
				// The same title is used for both the shipping and the billing address.
				lUser.ShippingTitle = lUser.BillingTitle = billingTitle;
			}

			if (STRUtils.IsNullOrEmpty(billingPhone) == false)
			{
				lUser.BillingPhone = billingPhone;
			}

			if (STRUtils.IsNullOrEmpty(billingCellPhone) == false)
			{
				lUser.BillingCellPhone = billingCellPhone;
			}

			if (STRUtils.IsNullOrEmpty(billingFax) == false)
			{
				lUser.BillingFax = billingFax;
			}

			if (STRUtils.IsNullOrEmpty(firstName) == false)
			{
				// The Nombre column goes into FirstName and Apellido1 into LastName; the
				// assignment order follows that mapping.
				lUser.FirstName = firstName;
			}

			if (STRUtils.IsNullOrEmpty(lastName) == false)
			{
				lUser.LastName = lastName;
			}

			return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}
		#endregion

		#region Méthodes publiques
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
