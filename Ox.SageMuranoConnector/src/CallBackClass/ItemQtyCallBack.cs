/*
 * Works out the stock quantity of each mapped product row, scoped to a configured set of
 * warehouses. The warehouse list becomes an SQL condition fragment, which is handed to
 * InnerServicesHelper with the row's two option value codes. The real quantity is always read. The
 * virtual quantity is added unless the real-only flag was given to the constructor. The per-row
 * hook needs the two-argument constructor, because the warehouse list is enumerated on every row.
 */
namespace Ox.SageMuranoConnector.CallBackClass
{
	#region Références

	using System;
	using System.Collections.Generic;

	using Ox.SageMuranoConnector.Helper;
	using Ox.CommonApplicationServices;
	using IxdeNia.Sys.Utils;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	using OxConnectorEntity.CallBack;
	using IxdeNia.Sys.ITCData.Utils;
	using Ox.WinApplicationServices.WinEntity;
	using Ox.SageConnector.CallBackClass;

	#endregion

	[Serializable]
	[OxConnectorEntity.CallBack.CallBackIdAttribute(5)]
	sealed class ItemQtyCallBack : OxConnectorEntity.CallBack.AbstractMapEntityCallBack, ISageCallBack
	{
		#region Variables membres
		/// <summary>
		/// Set through ISageCallBack.Connection. Being NonSerialized, it is not carried through
		/// serialization and must be set again afterwards.
		/// </summary>
		[NonSerialized]
		private Ox.Sys.OxServices.Data.IOxdbProviderConnection connection;
		/// <summary>
		/// Warehouse codes joined into the SQL filter. An empty list yields no filter (null).
		/// </summary>
		private IList<string> _warehouseList;
		/// <summary>
		/// When true, only the real quantity is used. When false, the virtual quantity is added to
		/// it.
		/// </summary>
		private bool realQtyInStock;

		#endregion

		#region Properties
		public bool RealQtyInStock
		{
			get { return realQtyInStock; }
		}
		#endregion

		#region Méthodes privées

		#endregion

		#region Méthodes protected

		protected override Ox.Sys.OxServices.Contracts.IResult DoOnCallBack(object sender, OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
		{
			SageMuranoProductEntity lItem = (SageMuranoProductEntity)args.CurrentEntity;
			string lWarehouseCodes = null;
			double lQty;

			// Builds "AND (CodigoAlmacen = 'a' OR CodigoAlmacen = 'b')". For ["01", "O'B"] this
			// gives "AND (CodigoAlmacen = '01' OR CodigoAlmacen = 'O''B')".
			foreach  (string lWarehouse in _warehouseList)
			{
				if (!STRUtils.IsNullOrEmpty(lWarehouseCodes))
				{
					lWarehouseCodes += " OR ";
				}
				else
				{
					lWarehouseCodes = "AND (";
				}

				// Single quotes are doubled so a code containing one stays inside its SQL literal.
				lWarehouseCodes += STRUtils.Format("CodigoAlmacen = '{0}'", lWarehouse == null ? null : lWarehouse.Replace("'", "''"));
			}

			// Closes the parenthesis only when at least one warehouse was added, so an empty list
			// leaves the filter null.
			if (!STRUtils.IsNullOrEmpty(lWarehouseCodes))
			{
				lWarehouseCodes += ")";
			}

			lQty = InnerServicesHelper.GetRealQtyInStock(lItem,lWarehouseCodes,DBUtils.Cast<string>(args.CurrentRow["OPTIONVALUE1CODE"]),DBUtils.Cast<string>(args.CurrentRow["OPTIONVALUE2CODE"]));

			if (!realQtyInStock)
			{
				lQty += InnerServicesHelper.GetVirtualQtyInStock(lItem,lWarehouseCodes,DBUtils.Cast<string>(args.CurrentRow["OPTIONVALUE1CODE"]),DBUtils.Cast<string>(args.CurrentRow["OPTIONVALUE2CODE"]));
			}

			// A sum at or beyond either int bound is not stored, and QtyInStock keeps its previous
			// value.
			if (lQty > int.MinValue && lQty < int.MaxValue)
			{
				lItem.QtyInStock = lQty;
			}

			// A zero quantity, including one left over from the previous value, is replaced by
			// int.MinValue.
			if (lItem.QtyInStock ==0)
			{
				lItem.QtyInStock = int.MinValue;
			}
			
			return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}
		#endregion

		#region Méthodes publiques
		public override bool IsSerializable
		{
			get { return true; }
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
		internal ItemQtyCallBack()
		{
		}

		public ItemQtyCallBack(IList<string> warehouseList, bool realQtyStock)
		{
			_warehouseList = warehouseList;
			realQtyInStock = realQtyStock;
		}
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
