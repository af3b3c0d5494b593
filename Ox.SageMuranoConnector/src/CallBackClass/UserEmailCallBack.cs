/*
 * Fills a mapped user's email from the EMAIL2 column when the EMAIL column is null or empty. The
 * begin and end hooks do nothing. The connection received through ISageCallBack is only stored,
 * and no other state is kept between rows.
 */
namespace Ox.SageMuranoConnector.CallBackClass
{
	#region Références

	using System;

	using Ox.SageMuranoConnector.Helper;
	using Ox.CommonApplicationServices;
	using IxdeNia.Sys.Utils;
	using Ox.WinApplicationServices.WinEntity;
	using Ox.SageConnector.CallBackClass;
	using IxdeNia.Sys.ITCData.Utils;

	#endregion

	[Serializable]
	public sealed class UserEmailCallBack : OxConnectorEntity.CallBack.AbstractMapEntityCallBack, ISageCallBack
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

			// When EMAIL has a value, lUser.Email is not touched here, so whatever the mapping
			// already assigned remains.
			if (STRUtils.IsNullOrEmpty(DBUtils.Cast<string>(args.CurrentRow["EMAIL"])))
			{
				lUser.Email = DBUtils.Cast<string>(args.CurrentRow["EMAIL2"]);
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
