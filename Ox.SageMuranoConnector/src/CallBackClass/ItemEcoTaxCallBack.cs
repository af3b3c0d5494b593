/*
 * Sets a product entity's EcotaxTI from the "PrecioEnvase_" column of the current source row
 * during an entity mapping run, but only when the flag passed to the constructor is on. The begin
 * and end hooks do no work of their own, and each row ends with an OK result whether or not the
 * value was set.
 */
using System;
using Ox.CommonApplicationServices;
using IxdeNia.Sys.ITCData.Utils;
using Ox.SageConnector.CallBackClass;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.WinEntity;
using OxConnectorEntity.CallBack;

namespace Ox.SageMuranoConnector.CallBackClass
{
	/// <summary>
	/// Sets the product's eco-tax from the row's container price when eco-tax import is on.
	/// </summary>
	[Serializable]
	[CallBackId(8)]
	public sealed class ItemEcoTaxCallBack : AbstractMapEntityCallBack, ISageCallBack
	{
		/// <summary>
		/// Not serialized, so after deserialization it stays null until the
		/// ISageCallBack.Connection setter assigns it again.
		/// </summary>
		[NonSerialized]
		private IOxdbProviderConnection connection;

		/// <summary>
		/// Unlike the connection, this flag is serialized with the callback and keeps its value
		/// across a reload.
		/// </summary>
		private bool _importEcoTax;

		public bool ImportEcoTax
		{
			get => _importEcoTax;
			set => _importEcoTax = value;
		}

		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
		{
			if (_importEcoTax)
			{
				// The direct cast throws InvalidCastException when the current entity is not a
				// DataPlugProductEntity.
				DataPlugProductEntity dataPlugProductEntity = ((DataPlugProductEntity)args.CurrentEntity);
				System.Data.DataRow[] dataRows = new System.Data.DataRow[] { args.CurrentRow };

				// A missing or null column value is cast to double here; off, the eco-tax is left
				// unchanged.
				dataPlugProductEntity.EcotaxTI = DBUtils.Cast<double>(dataRows[0]["PrecioEnvase_"]);
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override bool IsSerializable => true;

		IOxdbProviderConnection ISageCallBack.Connection
		{
			set => connection = value;
		}
		protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		private void DoDisposeFlux()
		{
		}

		protected override void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args)
		{
			this.DoDisposeFlux();
		}

		public ItemEcoTaxCallBack(bool importEcoTax)
		{
			_importEcoTax = importEcoTax;
		}

		#region Events
		#endregion
	}
}
