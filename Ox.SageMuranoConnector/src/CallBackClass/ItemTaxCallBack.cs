/*
 * Looks up the VAT rate of each mapped product from two Sage Murano tables. DoOnBeginCallBack
 * loads GrupoIVA and TiposIVA into in-memory DataTables through the injected connection.
 * DoOnCallBack filters them per product, and DoOnEndCallBack frees them. ISageCallBack.Connection
 * must therefore be set before the begin hook runs. If the tables were not loaded, the per-row
 * hook changes nothing.
 */
namespace Ox.SageMuranoConnector.CallBackClass
{
	#region Références

	using System;
	using System.Data;

	using Ox.SageMuranoConnector.Helper;
	using IxdeNia.Sys.Utils;
	using Ox.CommonApplicationServices;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	using OxConnectorEntity.CallBack;
	using IxdeNia.Sys.ITCData.Utils;
	using Ox.WinApplicationServices.WinEntity;
	using Ox.SageConnector.CallBackClass;

	#endregion

	[Serializable]
	[OxConnectorEntity.CallBack.CallBackIdAttribute(6)]
	class ItemTaxCallBack : OxConnectorEntity.CallBack.AbstractMapEntityCallBack, ISageCallBack
	{
		#region Variables membres
		[NonSerialized]
		private Ox.Sys.OxServices.Data.IOxdbProviderConnection connection;

		/// <summary>
		/// Ordered by FechaInicio descending, so the first row matching a filter is the group entry
		/// with the latest start date.
		/// </summary>
		private const string cst_SQL_GRUPOTVA = "select * FROM GrupoIVA order by FechaInicio desc";
		private const string cst_SQL_TIPOSIVA = "select * from TiposIva";
		/// <summary>
		/// NonSerialized, so both tables exist only between the begin and end hooks of a run.
		/// </summary>
		[NonSerialized]
		private DataTable _FluxGrupoIVA;
		[NonSerialized]
		private DataTable _FluxTiposIVA;

		#endregion

		#region Properties

		Ox.Sys.OxServices.Data.IOxdbProviderConnection ISageCallBack.Connection
		{
			set
			{
				connection = value;
			}
		}

		#endregion

		#region Méthodes privées

		#endregion

		#region Méthodes protected

		protected override Ox.Sys.OxServices.Contracts.IResult DoOnCallBack(object sender, OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
		{
			// Both tables are null until DoOnBeginCallBack has run and again after
			// DoOnEndCallBack, so rows mapped outside that window keep their TaxRate.
			if (_FluxTiposIVA != null && _FluxGrupoIVA != null)
			{
				SageMuranoProductEntity lItem = (SageMuranoProductEntity)args.CurrentEntity;
				//obtention du GrupoIVA
				string lExpresSQL = "GrupoIva = " + DBUtils.Cast<int>(lItem.SageMuranoProductTaxCode) + " AND " + "FechaInicio <= '" + DBUtils.Cast<DateTime>((DateTime.Today))  + "'";

				// Matches the product's tax group whose start date is on or before today. Because
				// of the query order, lDataVats[0] is the most recent such entry.
				DataRow[] lDataVats = _FluxGrupoIVA.Select(lExpresSQL);

				if (lDataVats.Length != 0)
				{
					//Si grupoIVA pas vide, on récupère le tiposiva (TauxTva)
					lExpresSQL = "CodigoTerritorio = 0  AND " + "CodigoIva = " + DBUtils.Cast<int>( lDataVats[0]["CodigoIvasinRecargo"]);

					DataRow[] lDataRows = _FluxTiposIVA.Select(lExpresSQL);

					// With no matching TiposIva row, TaxRate is left as it was. Only a missing
					// group sets it to 0.
					if (lDataRows.Length != 0)
					{
						lItem.TaxRate = DBUtils.Cast<double>(lDataRows[0]["%Iva"]);
					}
				}
				else
				{
					lItem.TaxRate = 0;
				}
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

		#region Constructeurs
		public ItemTaxCallBack()
		{
		}

		/// <summary>
		/// Runs a select on the read connection and turns the reader into a DataTable through
		/// NewDataTable. The query is first passed through STRUtils.Format with the company number.
		/// </summary>
		DataTable CreateDataTable(string query)
		{
			using (ITCSQLCommande lCom = new ITCSQLCommande(STRUtils.Format(query,InnerServicesHelper.DataSageMuranoSettings.CompanyNo), CommandType.Text, ITCTypeRequete.tr_Select))
			{
				// The connection is opened only if it was closed, and closed in finally only in
				// that case, so a connection the caller already opened stays open.
				bool lWasOpen = connection.ReadConnection.State == ConnectionState.Open;

				try
				{
					if (!lWasOpen)
					{
						connection.ReadConnection.Open();
					}

					using (IDbCommand lCommand = connection.ReadConnection.CreateCommand())
					{
						lCommand.CommandText = lCom.CommandText;
						lCommand.CommandType = lCom.Commande;

						return NewDataTable(this, lCommand.ExecuteReader());
					}
				}
				finally
				{
					if (!lWasOpen)
					{
						connection.ReadConnection.Close();
					}
				}
			}
		}

		private void DoIniTFlux()
		{
			_FluxGrupoIVA= CreateDataTable(cst_SQL_GRUPOTVA);
			_FluxTiposIVA = CreateDataTable(cst_SQL_TIPOSIVA);
		}

		protected override Ox.Sys.OxServices.Contracts.IResult DoOnBeginCallBack(object sender, OxConnectorEntity.CallBack.IBeginMapEntityCallBackArgs args)
		{
			// The tables are built here, once per run, not on each row.
			DoIniTFlux();
			return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, OxConnectorEntity.CallBack.IEndMapEntityCallBackArgs args)
		{
			ClassUtils.FreeAndNull(ref _FluxGrupoIVA);
			ClassUtils.FreeAndNull(ref _FluxTiposIVA);
		}

		#endregion
	}
}
