/*
 * Adds ten nullable columns to SageUKSettings as one database version step. Six are tinyint
 * MapPayment columns (CC, Check, Misc, WireTransfer, PayPal, CC3x). The other four are a tinyint
 * NewProduct, a bit NewCustomer, an nvarchar(10) DefaultAccountRef and a bit UpdateCustomerInfos.
 * Init probes information_schema only for MapPaymentCC and remembers the result. When that column
 * is absent, Execute runs the ten ALTER TABLE statements one after another, each nested inside the
 * success branch of the one before. It returns success only if all ten return non-zero.
 */
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;
using System.Data;
using ITCSQLCommande = IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande;
using ITCTypeRequete = IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete;

namespace Ox.DataPlug.Application.VersX
{
	//-----------------------------------------------------------------------------
	#region _5_45_DataSageUKSettingsUpdate class

	//-----------------------------------------------------------------------------
	internal sealed class _5_45_DataSageUKSettingsUpdate : AbstractDbVerXCallBack
	{
		//-----------------------------------------------------------------------------
		#region Queries

		//-----------------------------------------------------------------------------
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageUKSettings' and Column_Name='MapPaymentCC'";

		//-----------------------------------------------------------------------------
		private const string cst_AlterAddMapPaymentCC = @"ALTER TABLE [SageUKSettings] ADD MapPaymentCC tinyint NULL";
		/// <summary>
		/// Each constant adds one column. The order in which they run is set by the nesting in
		/// Execute, not by the order declared here.
		/// </summary>
		private const string cst_AlterAddMapPaymentCheck = @"ALTER TABLE [SageUKSettings] ADD MapPaymentCheck tinyint NULL";
		private const string cst_AlterAddMapPaymentMisc = @"ALTER TABLE [SageUKSettings] ADD MapPaymentMisc tinyint NULL";
		private const string cst_AlterAddMapPaymentWireTransfer = @"ALTER TABLE [SageUKSettings] ADD MapPaymentWireTransfer tinyint NULL";
		private const string cst_AlterAddMapPaymentPayPal = @"ALTER TABLE [SageUKSettings] ADD MapPaymentPayPal tinyint NULL";
		private const string cst_AlterAddMapPaymentCC3x = @"ALTER TABLE [SageUKSettings] ADD MapPaymentCC3x tinyint NULL";
		private const string cst_AlterAddNewProduct = @"ALTER TABLE [SageUKSettings] ADD NewProduct tinyint NULL";
		private const string cst_AlterAddNewCustomer = @"ALTER TABLE [SageUKSettings] ADD NewCustomer bit NULL";
		private const string cst_AlterAddDefaultAccountRef = @"ALTER TABLE [SageUKSettings] ADD DefaultAccountRef nvarchar(10) NULL";
		private const string cst_AlterAddUpdateCustomerInfos = @"ALTER TABLE [SageUKSettings] ADD UpdateCustomerInfos bit NULL";
		#endregion Queries

		//-----------------------------------------------------------------------------
		#region properties

		//-----------------------------------------------------------------------
		private bool _Exists;
		#endregion properties

		//-----------------------------------------------------------------------------
		#region ICallBacks interface

		//-----------------------------------------------------------------------------
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			// The probe looks at MapPaymentCC only; none of the other nine columns is checked.
			using (var request = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// as int? turns a null or non-int scalar into null, which leaves _Exists false and
				// lets Execute run the ALTERs.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;
				// Only a count of exactly 1 marks MapPaymentCC as present.
				if (result.HasValue)
					if (result.Value == 1)
						_Exists = true;
			}

			// Init reports success in both outcomes of the probe.
			return ResultServiceHelper.NewResultOK();
		}

		//-----------------------------------------------------------------------------
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			#region execution
			// Execute relies on Init having run on this instance; with the default of false, every
			// ALTER is attempted. If MapPaymentCC already exists, all ten statements are skipped,
			// whatever the state of the other nine columns.
			if (!_Exists)
			{
				// This is the first of the ten ALTERs. A zero result from any step skips every
				// later one and falls through to the error at the end.
				using (var request = new ITCSQLCommande(cst_AlterAddMapPaymentCC, CommandType.Text, ITCTypeRequete.Text))
				{
					// Each nested check passes on any non-zero return, so, for example, a return
					// of -1 counts as success just like a return of 1.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						using (var request2 = new ITCSQLCommande(cst_AlterAddMapPaymentCheck, CommandType.Text, ITCTypeRequete.Text))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request2) != 0)
							{
								using (var request3 = new ITCSQLCommande(cst_AlterAddMapPaymentMisc, CommandType.Text, ITCTypeRequete.Text))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request3) != 0)
									{
										using (var request4 = new ITCSQLCommande(cst_AlterAddMapPaymentWireTransfer, CommandType.Text, ITCTypeRequete.Text))
										{
											if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request4) != 0)
											{
												using (var request5 = new ITCSQLCommande(cst_AlterAddMapPaymentPayPal, CommandType.Text, ITCTypeRequete.Text))
												{
													if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request5) != 0)
													{
														using (var request6 = new ITCSQLCommande(cst_AlterAddMapPaymentCC3x, CommandType.Text, ITCTypeRequete.Text))
														{
															if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request6) != 0)
															{
																// UpdateCustomerInfos runs seventh, ahead of
																// NewProduct, NewCustomer and DefaultAccountRef.
																// This differs from the order in which the constants
																// are declared.
																using (var request7 = new ITCSQLCommande(cst_AlterAddUpdateCustomerInfos, CommandType.Text, ITCTypeRequete.Text))
																{
																	if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request7) != 0)
																	{
																		using (var request8 = new ITCSQLCommande(cst_AlterAddNewProduct, CommandType.Text, ITCTypeRequete.Text))
																		{
																			if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request8) != 0)
																			{
																				// NewCustomer is the only bit column added in this
																				// chain apart from UpdateCustomerInfos.
																				using (var request9 = new ITCSQLCommande(cst_AlterAddNewCustomer, CommandType.Text, ITCTypeRequete.Text))
																				{
																					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request9) != 0)
																					{
																						using (var request10 = new ITCSQLCommande(cst_AlterAddDefaultAccountRef, CommandType.Text, ITCTypeRequete.Text))
																						{
																							// This is the only success path when the column was
																							// absent: all ten statements must have returned
																							// non-zero, the last being DefaultAccountRef.
																							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request10) != 0)
																								return ResultServiceHelper.NewResultOK();
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Reached when any of the ten statements returned zero. Nothing here removes the
				// columns that earlier steps have already added, and MapPaymentCC is the first of
				// them.
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
			else
				return ResultServiceHelper.NewResultOK();
			#endregion
		}
		#endregion ICallBacks interface

	}//EndOfClass _5_45_DataSageUKSettingsUpdate

	//-----------------------------------------------------------------------------
	#endregion _5_45_DataSageUKSettingsUpdate class

}//EndOfNamespace Ox.DataPlug.Application.VersX
