/*
 * Shows the account's quotations in a grid, binds a selected quotation's fields to edit controls,
 * and deletes selected quotations. On load, the control counts the quotations. On a local database
 * with more quotations than a page holds, it fills Orders with the first page and lists the pages
 * in a selector; otherwise it loads all rows for the account at once. The search box and the
 * transfer check box both rerun displayFilterOrders, and requestOrdersToList builds the OR filter
 * text from the shared filter column fields. Deletion calls OrderCRUDService for each row, then
 * removes the deleted rows from the grid and closes the parent list form once no quotations
 * remain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.DataSet;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.UI;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices.Services;
using Ox.WinCRUDServices.Helpers;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DordeVel;
using DordeVel.Helpers;

namespace Ox.DataPlug.Application.UI.UC
{
	#region quotationUserControl
	public partial class QuotationUserControl : OxViewUserControl
	{
		#region variables
		/// <summary>
		/// Clears and releases the order table and disposes the grid and both views. It then waits
		/// for finalizers and forces a collection before base.ExpliciteDipose runs.
		/// </summary>
		protected override void ExpliciteDipose()
		{
			orderDataSet.Orders.Clear();
			orderDataSet.Orders.Dispose();
			orderDataGridView.Dispose();
			gridView1.Dispose();
			gridView2.Dispose();
			// Call the garbage collector to free up memory            
			GC.WaitForPendingFinalizers();
			GC.Collect();
			base.ExpliciteDipose();
		}

		#region pagination
		/// <summary>
		/// Rows per page when the grid is paginated. It stays 50000 unless tech mode supplies a
		/// nonzero override in the constructor. It is used only when the database is local and the
		/// quotation count exceeds it.
		/// </summary>
		private int _ItemsPerPage = 50000;
		#endregion

		/// <summary>
		/// Applied to orderContextMenuStrip.Enabled at the end of the load handler, so it must be
		/// set before the control loads to take effect.
		/// </summary>
		public bool _EnableContextMenu = true;

		String cst_Req_Order = "SELECT * FROM Orders WHERE (AccountsID = @AccountID) AND (DocType = @DocType)";
		/// <summary>
		/// The same query ordered by ID for paging, where {0} is the row offset and {1} the page
		/// size, both filled by STRUtils.Format. Example: offset 0 and size 50000 return the first
		/// 50000 rows by ID.
		/// </summary>
		String cst_ReqPaginated = "SELECT * FROM Orders WHERE (AccountsID = @AccountID) AND (DocType = @DocType) order by ID offset {0} rows fetch next {1} rows only";

		String cst_Req_OrderDetail = @"SELECT  *
                                            FROM            OrdersDetail
                                            WHERE        (AccountsID = @AccountID) AND (ValnetiaID = @OrderID) AND (DocType = @DocType)";

		String cst_Req_OrderTaxDetail = @"SELECT        *
                                                  FROM          OrdersTaxDetail
                                                  WHERE         (AccountsID = @AccountID) AND (ValnetiaID = @OrderID) AND (DocType = @DocType)";


		/// <summary>
		/// Filter columns that requestOrdersToList combines. The quote number uses an equality
		/// match, while the name, e-mail and company columns are string filters.
		/// </summary>
		NombreFiltreCol l_OrderNo = new NombreFiltreCol("ValnetiaID", "ValnetiaID", TypeNombreFiltreCol.Egal);
		StringFiltreCol l_FirstName = new StringFiltreCol("BillingFirstName", "BillingFirstName");
		StringFiltreCol l_LastName = new StringFiltreCol("BillingLastName", "BillingLastName");
		StringFiltreCol l_Email = new StringFiltreCol("EMail", "EMail");
		StringFiltreCol l_Company = new StringFiltreCol("BillingCompany", "BillingCompany");

		#endregion

		#region  constructor
		/// <summary>
		/// The page size override is read before InitializeComponent and only in tech mode. A
		/// setting of zero keeps the default.
		/// </summary>
		public QuotationUserControl()
		{
			if (DataApplicationHelper.IsTechMode() && DataApplicationHelper.GetItemsPerPage() != 0)
			{
				_ItemsPerPage = DataApplicationHelper.GetItemsPerPage();
			}
			InitializeComponent();
		}
		#endregion
		#region implementing abstract methods
		/// <summary>
		/// It creates a new DataPlugQuotationEntity
		/// </summary>
		protected override object OnNewEntity(EventArgs e)
		{
			return new DataPlugQuotationEntity();
		}   

		/// <summary>
		/// Binds each edit control to one property of the current entity through
		/// e.BindingSourceEntity. If GetEntity yields null, no binding is added.
		/// </summary>
		protected override void OnBindindControls(EntityViewEventArgs e)
		{
			var dataPlugQuotationEntity = e.GetEntity<DataPlugQuotationEntity>();
			var parent = this.Parent;
			if (dataPlugQuotationEntity != null)
			{
				firstNameTextBox.DataBindings.Add(OxBinding.NewBinding(firstNameTextBox, e.BindingSourceEntity, "BillingFirstName"));
				lastNameTextBox.DataBindings.Add(OxBinding.NewBinding(lastNameTextBox, e.BindingSourceEntity, "BillingLastName"));
				companyTextBox.DataBindings.Add(OxBinding.NewBinding(companyTextBox, e.BindingSourceEntity, "BillingCompany"));
				emailTextBox.DataBindings.Add(OxBinding.NewBinding(emailTextBox, e.BindingSourceEntity, "UserEmail"));
				numberIntraCommunityVATTextBox.DataBindings.Add(OxBinding.NewBinding(numberIntraCommunityVATTextBox, e.BindingSourceEntity, "CompanyVATNumber"));
				billingAddressL1TextBox.DataBindings.Add(OxBinding.NewBinding(billingAddressL1TextBox, e.BindingSourceEntity, "BillingAddressStreet"));
				billingAddressL2TextBox.DataBindings.Add(OxBinding.NewBinding(billingAddressL2TextBox, e.BindingSourceEntity, "BillingAddressOtherInfo"));
				postalCodeTextBox.DataBindings.Add(OxBinding.NewBinding(postalCodeTextBox, e.BindingSourceEntity, "BillingZipCode"));
				cityTextBox.DataBindings.Add(OxBinding.NewBinding(cityTextBox, e.BindingSourceEntity, "BillingCity"));
				countryISOCodeTextBox.DataBindings.Add(OxBinding.NewBinding(cityTextBox, e.BindingSourceEntity, "BillingCountryISOCode"));
				stateTextBox.DataBindings.Add(OxBinding.NewBinding(stateTextBox, e.BindingSourceEntity, "BillingState"));
				phoneTextBox.DataBindings.Add(OxBinding.NewBinding(phoneTextBox, e.BindingSourceEntity, "BillingPhone"));
				secondaryPhoneLabelTextBox.DataBindings.Add(OxBinding.NewBinding(secondaryPhoneLabelTextBox, e.BindingSourceEntity, "BillingCellPhone"));
				faxTextBox.DataBindings.Add(OxBinding.NewBinding(faxTextBox, e.BindingSourceEntity, "BillingFax"));

				shippingFirstNameTextBox.DataBindings.Add(OxBinding.NewBinding(shippingFirstNameTextBox, e.BindingSourceEntity, "ShippingFirstName"));
				shippingLastNameTextBox.DataBindings.Add(OxBinding.NewBinding(shippingLastNameTextBox, e.BindingSourceEntity, "ShippingLastName"));
				shippingCompanyTextBox.DataBindings.Add(OxBinding.NewBinding(shippingCompanyTextBox, e.BindingSourceEntity, "ShippingCompany"));
				shippingAddressL1TextBox.DataBindings.Add(OxBinding.NewBinding(shippingAddressL1TextBox, e.BindingSourceEntity, "ShippingAddressStreet"));
				shippingAddressL2TextBox.DataBindings.Add(OxBinding.NewBinding(shippingAddressL2TextBox, e.BindingSourceEntity, "ShippingAddressOtherInfo"));
				shippingPostalCodeTextBox.DataBindings.Add(OxBinding.NewBinding(shippingPostalCodeTextBox, e.BindingSourceEntity, "ShippingZipCode"));
				shippingCityTextBox.DataBindings.Add(OxBinding.NewBinding(shippingCityTextBox, e.BindingSourceEntity, "ShippingCity"));
				shippingCountryTextBox.DataBindings.Add(OxBinding.NewBinding(shippingCountryTextBox, e.BindingSourceEntity, "ShippingCountryISOCode"));
				shippingStateTextBox.DataBindings.Add(OxBinding.NewBinding(shippingStateTextBox, e.BindingSourceEntity, "ShippingState"));
				shippingPhoneTextBox.DataBindings.Add(OxBinding.NewBinding(shippingPhoneTextBox, e.BindingSourceEntity, "ShippingPhone"));
				shippingCountryNameTextBox.DataBindings.Add(OxBinding.NewBinding(shippingCountryNameTextBox, e.BindingSourceEntity, "ShippingCountryName"));

				billingCountryNameTextBox.DataBindings.Add(OxBinding.NewBinding(billingCountryNameTextBox, e.BindingSourceEntity, "BillingCountryName"));

				// The totals block binds CalcEdit controls to amounts already held by the entity;
				// nothing is recalculated here.
				subTotalCalcEdit.DataBindings.Add(OxBinding.NewBinding(subTotalCalcEdit, e.BindingSourceEntity, "SubTotalNet"));
				discountRateCalcEdit.DataBindings.Add(OxBinding.NewBinding(discountRateCalcEdit, e.BindingSourceEntity, "GlobalDiscountRate"));
				discountAmountCalcEdit.DataBindings.Add(OxBinding.NewBinding(discountAmountCalcEdit, e.BindingSourceEntity, "GlobalDiscountAmount"));
				subtotalDiscountedCalcEdit.DataBindings.Add(OxBinding.NewBinding(subtotalDiscountedCalcEdit, e.BindingSourceEntity, "SubTotalNetDiscounted"));
				shippingPriceVATExcludedCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingPriceVATExcludedCalcEdit, e.BindingSourceEntity, "ShippingPriceTaxExcl"));
				shippingPriceVATIncludedCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingPriceVATIncludedCalcEdit, e.BindingSourceEntity, "ShippingPriceTaxIncl"));
				totalTaxCalcEdit.DataBindings.Add(OxBinding.NewBinding(totalTaxCalcEdit, e.BindingSourceEntity, "SubTotalVAT"));
				totalCalcEdit.DataBindings.Add(OxBinding.NewBinding(totalCalcEdit, e.BindingSourceEntity, "NetAmountDue"));
				shippingMethodTextBox.DataBindings.Add(OxBinding.NewBinding(shippingMethodTextBox, e.BindingSourceEntity, "ShippingMethodName"));
				instructionsTextBox.DataBindings.Add(OxBinding.NewBinding(instructionsTextBox, e.BindingSourceEntity, "SpecialInstructions"));
				shippingInfoTextBox.DataBindings.Add(OxBinding.NewBinding(shippingInfoTextBox, e.BindingSourceEntity, "ShippingInfo"));
				totalWeightCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingInfoTextBox, e.BindingSourceEntity, "TotalWeight"));
				cartCouponTextBox.DataBindings.Add(OxBinding.NewBinding(shippingInfoTextBox, e.BindingSourceEntity, "CartCoupon"));
				shippingVATAmountCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingVATAmountCalcEdit, e.BindingSourceEntity, "ShippingVATAmount"));
				shippingVATRateCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingVATRateCalcEdit, e.BindingSourceEntity, "ShippingTaxRate"));
				fiscalCodeTextBox.DataBindings.Add(OxBinding.NewBinding(fiscalCodeTextBox, e.BindingSourceEntity, "FiscalCode"));
				titleTextBox.DataBindings.Add(OxBinding.NewBinding(titleTextBox, e.BindingSourceEntity, "BillingTitle"));
				shippingTitleTextBox.DataBindings.Add(OxBinding.NewBinding(shippingTitleTextBox, e.BindingSourceEntity, "ShippingTitle"));
				exportDocumentIDTextBox.DataBindings.Add(OxBinding.NewBinding(exportDocumentIDTextBox, e.BindingSourceEntity, "ExportDocumentID"));
				currencyTextBox.DataBindings.Add(OxBinding.NewBinding(currencyTextBox, e.BindingSourceEntity, "CurrencyISOCode"));
				customTextField1TxtBox.DataBindings.Add(OxBinding.NewBinding(customTextField1TxtBox, e.BindingSourceEntity, "CustomFieldText1"));
				customTextField2TxtBox.DataBindings.Add(OxBinding.NewBinding(customTextField2TxtBox, e.BindingSourceEntity, "CustomFieldText2"));
				customTextField3TxtBox.DataBindings.Add(OxBinding.NewBinding(customTextField3TxtBox, e.BindingSourceEntity, "CustomFieldText3"));
				customTextField4TxtBox.DataBindings.Add(OxBinding.NewBinding(customTextField4TxtBox, e.BindingSourceEntity, "CustomFieldText4"));
				customNumericField1TxtBox.DataBindings.Add(OxBinding.NewBinding(customNumericField1TxtBox, e.BindingSourceEntity, "CustomFieldNumeric1"));
				customNumericField2TxtBox.DataBindings.Add(OxBinding.NewBinding(customNumericField2TxtBox, e.BindingSourceEntity, "CustomFieldNumeric2"));
				customDateField1TxtBox.DataBindings.Add(OxBinding.NewBinding(customDateField1TxtBox, e.BindingSourceEntity, "CustomFieldDate"));
				salesRepresentativeTextBox.DataBindings.Add(OxBinding.NewBinding(salesRepresentativeTextBox, e.BindingSourceEntity, "SalesRepCode"));
				amountTaxesVATExcCalcEdit.DataBindings.Add(OxBinding.NewBinding(amountTaxesVATExcCalcEdit, e.BindingSourceEntity, "AmountTaxesVATExc"));
				amountTaxesVATIncCalcEdit.DataBindings.Add(OxBinding.NewBinding(amountTaxesVATIncCalcEdit, e.BindingSourceEntity, "AmountTaxesVATInc"));
				amountTaxesVATAmountCalcEdit.DataBindings.Add(OxBinding.NewBinding(amountTaxesVATAmountCalcEdit, e.BindingSourceEntity, "AmountTaxesVATAmount"));
                legalFormTextBox.DataBindings.Add(OxBinding.NewBinding(legalFormTextBox, e.BindingSourceEntity, "LegalForm"));
                NAFCodeTextBox.DataBindings.Add(OxBinding.NewBinding(NAFCodeTextBox, e.BindingSourceEntity, "NAFCode"));
                customerCodeTextBox.DataBindings.Add(OxBinding.NewBinding(customerCodeTextBox, e.BindingSourceEntity, "CustomerCode"));
            }
		}
		#endregion

		#region events
		private void OrderUserControl_Load(object sender, EventArgs e)
		{
			// All data and service access is skipped in the designer; only the context menu
			// setting at the end applies there.
			if ( !this.DesignMode )
			{
				LoadLayout();

				// Constraint checks are turned off on all three data sets, so filling tables from
				// the queries does not raise constraint exceptions for rows that break the
				// schema's keys or nullability rules.
				orderDataSet.EnforceConstraints = orderDetailDataSet.EnforceConstraints = orderTaxDetailDataSet.EnforceConstraints = false;

				// One chained assignment gives every listed menu, group panel and customization
				// option of both views the tech mode value, so these features appear only in tech
				// mode. The last option for gridView2 is set on its own line below.
				gridView1.OptionsMenu.EnableColumnMenu = 
					gridView2.OptionsMenu.EnableColumnMenu = 
						gridView1.OptionsMenu.EnableFooterMenu = 
							gridView2.OptionsMenu.EnableFooterMenu = 
								gridView1.OptionsMenu.EnableGroupPanelMenu =
									gridView2.OptionsMenu.EnableGroupPanelMenu = 
										gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = gridView2.OptionsMenu.ShowDateTimeGroupIntervalItems = 
											gridView1.OptionsMenu.ShowGroupSortSummaryItems = gridView2.OptionsMenu.ShowGroupSortSummaryItems = 
												gridView1.OptionsMenu.ShowGroupSummaryEditorItem = gridView2.OptionsMenu.ShowGroupSummaryEditorItem = 
													gridView1.OptionsView.ShowGroupPanel = gridView2.OptionsView.ShowGroupPanel = 
														gridView1.OptionsCustomization.AllowFilter = gridView2.OptionsCustomization.AllowFilter =
															gridView1.OptionsCustomization.AllowQuickHideColumns = DataApplicationHelper.IsTechMode();
				gridView2.OptionsCustomization.AllowQuickHideColumns = DataApplicationHelper.IsTechMode();

				this.orderDataSet.EnforceConstraints = false;
				// The quotation count is taken from the service before loading, so the paging
				// decision does not depend on rows already in the table.
				int count = WinCRUDServices.Helpers.Misc.QuotationsCount(InnerServicesHelper.Identity);
				// Paging applies only to a local database. Otherwise all rows are loaded in one
				// query, whatever the count.
				if ( DataHelper.IsLocalDB && count > _ItemsPerPage )
				{
					// Loads the first page at offset 0. Both branches pass the same AccountID and
					// DocType parameters.
					DataHelper.LoadDataTable(this, STRUtils.Format(cst_ReqPaginated, 0, _ItemsPerPage), this.orderDataSet.Orders, new KeyValuePair<String, Object>("AccountID", InnerServicesHelper.Identity.AccountId), new KeyValuePair<String, Object>("DocType", (byte)1));

					// The page count rounds up. Example: 120000 quotations at 50000 per page give
					// 2 full pages plus a remainder of 20000, so 3 entries.
					int pageCount = count / _ItemsPerPage;
					if ( count % _ItemsPerPage > 0 )
					{
						pageCount++;
					}
					for ( int i = 1; i <= pageCount; i++ )
					{
						pagesComboBox.Items.Add(STRUtils.Format("{0} {1}", SR.Page, i));
					}
					pageLabel.Visible = pagesComboBox.Visible = true;
					// The handler is detached while index 0 is selected, so the first page,
					// already loaded above, is not fetched again. It is then reattached for the
					// user's changes.
					pagesComboBox.SelectedIndexChanged -= new EventHandler(pagesComboBox_SelectedIndexChanged);
					pagesComboBox.SelectedIndex = 0;
					pagesComboBox.SelectedIndexChanged += new EventHandler(pagesComboBox_SelectedIndexChanged);
				}
				else
				{
					DataHelper.LoadDataTable(this, this.cst_Req_Order, this.orderDataSet.Orders, new KeyValuePair<String, Object>("AccountID", InnerServicesHelper.Identity.AccountId), new KeyValuePair<String, Object>("DocType", (byte)1));
				}

				// _DataAccount is kept on the control. The detail view's tax rate column is shown
				// only when TaxEngineVersion is 0 and is hidden for any other version.
				_DataAccount = InnerServicesHelper.GetAccountData();
				if ( this._DataAccount != null )
				{
					GridColumn gc = gridView2.Columns.ColumnByName("colTaxRate");
					if ( gc != null )
					{
						if ( this._DataAccount.TaxEngineVersion == 0 )
						{
							gc.Visible = true;
						}
						else
						{
							if ( gc.Visible == true )
							{
								gc.Visible = false;
							}
						}
					}
				}
			}

			// Runs outside the design mode check, so it applies in the designer too.
			orderContextMenuStrip.Enabled = _EnableContextMenu;
		}

		/// <summary>
		/// Every text change reruns the filter.
		/// </summary>
		private void searchTextBox_TextChanged(object sender, EventArgs e)
		{
			displayFilterOrders();
		}

		/// <summary>
		/// Builds an OR filter over billing first and last name, e-mail and company. The quote
		/// number column is added only when the search text is made of digits only, so text is
		/// never compared against the numeric ValnetiaID.
		/// </summary>
		string requestOrdersToList()
		{
			String col = "";
			if ( STRUtils.IsOnlyNumber(this.searchTextBox.Text) )
			{
				col = FiltreCol.OR(this.searchTextBox.Text, l_FirstName, l_LastName, l_Email, l_Company, l_OrderNo);
			}
			else
			{
				col = FiltreCol.OR(this.searchTextBox.Text, l_FirstName, l_LastName, l_Email, l_Company);
			}
			return col;
		}


		#endregion

		#region context menu Strip

		private void orderContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// The grid takes focus when the menu opens, before any menu item runs.
			this.orderDataGridView.Focus();
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			orderDataGridView_UserDeletingRow();
		}

		/// <summary>
		/// Deletes the selected quotations one by one through the CRUD service and removes from the
		/// grid only those the service deleted. With several rows, one confirmation showing the
		/// count is asked for the first row that has an ID. A Yes sets suppress, so later rows skip
		/// the prompt and their errors are passed over silently, while a No ends the whole
		/// operation. With one row, a No only unselects it, and an error is shown and ends the
		/// method. The finally block runs in every case.
		/// </summary>
		private void orderDataGridView_UserDeletingRow()
		{
			// Collects the handles of rows deleted on the server. The grid changes only in the
			// finally block, so the handles stay valid during the loop.
			List<Int32> rows = new List<Int32>();
			int[] selectedhandles = gridView1.GetSelectedRows();
			bool suppress = false;

			try
			{
				// Each selected grid row handle is resolved to its data row to read the ID and
				// ValnetiaID values before deletion.
				for ( int i = 0; i < selectedhandles.Length; i++ )
				{

					// Rows whose ID resolves to 0 are passed over without a prompt.
					int orderValnetiaId = 0;
					int id = 0;
					DataRow dataRow = gridView1.GetDataRow(selectedhandles[i]);
					if ( dataRow.ItemArray.Length > 0 )
					{
						// Matches data row positions to grid columns by ColumnHandle to find the
						// ID and ValnetiaID fields. The scan stops once ValnetiaID is found past
						// the first position.
						for ( int j = 0; j < dataRow.ItemArray.Length; j++ )
						{
							foreach ( GridColumn gridColumn in gridView1.Columns )
							{
								if ( gridColumn.FieldName == "ID" && gridColumn.ColumnHandle == j )
								{
									id = Convert.ToInt32(dataRow[j]);
								}
								else if ( STRUtils.IdemTEXT(gridColumn.FieldName, "ValnetiaID") && gridColumn.ColumnHandle == j )
								{
									orderValnetiaId = Convert.ToInt32(dataRow[j]);
								}
							}
							if ( j != 0 && orderValnetiaId != 0 ) break;
						}
					}
					if ( id != 0 )
					{
						// The order of evaluation matters: once suppress is set, no dialog is
						// shown. Example: with three rows selected and a Yes on the
						// DeleteSalesOrders prompt showing 3, rows two and three go straight to
						// deletion.
						if ( suppress || ( selectedhandles.Length > 1 && WFMessageBoxUtils.ShowTopMost(STRUtils.Format(SR.DeleteSalesOrders, selectedhandles.Length), SR.DeleteSalesOrder, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes || ( selectedhandles.Length == 1 && WFMessageBoxUtils.ShowTopMost(STRUtils.Format(SR.ConfirmDeleteSalesOrder, orderValnetiaId), SR.DeleteSalesOrder, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes ) ) )
						{
							if ( selectedhandles.Length > 1 )
							{
								suppress = true;
								// The wait cursor is set only for multi-row deletion and is reset
								// in the finally block.
								this.Cursor = Cursors.WaitCursor;
							}
							// A new service instance is created for each row and disposed by the
							// using block after its delete.
							using ( OrderCRUDService o = new OrderCRUDService() )
							{
								var dataOrder = o.NewDataOrder(InnerServicesHelper.Identity);
								dataOrder.Id = id;
								dataOrder.ValnetiaId = orderValnetiaId;
								var resultOrder = WinCRUDServices.Helpers.ResetData.DeleteOrder(InnerServicesHelper.Identity, dataOrder, o);
								// In single-row mode, an error shows ErrorDetails and returns, and
								// the finally block still runs with an empty list. In multi-row
								// mode, the failed row is simply not added to the list.
								if ( resultOrder.IsError )
								{
									if ( !suppress )
									{
										WFMessageBoxUtils.ShowTopMost(resultOrder.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
										return;
									}
								}
								else
								{
									//row to delete
									rows.Add(selectedhandles[i]);
								}
							}
						}
						else
						{
							if ( selectedhandles.Length > 1 )
							{
								return;
							}
							else
							{
								gridView1.UnselectRow(selectedhandles[i]);
							}
						}
					}
				}
			}
			finally
			{
				if ( rows.Count > 0 )
				{
					// Handles are removed from highest to lowest, so deleting a row does not shift
					// the handles of rows still to be removed. Example: handles 2, 5 and 7 are
					// removed as 7, 5, 2.
					rows.Sort();
					for ( int i = rows.Count - 1; i >= 0; i-- )
					{
						gridView1.DeleteRow(rows[i]);
					}
				}

				// The quotations are counted again on the server after deletion. At zero, the
				// parent is closed if it is a QuotationListForm.
				if ( WinCRUDServices.Helpers.Misc.QuotationsCount(InnerServicesHelper.Identity) == 0 )
				{
					var frm = this.Parent as QuotationListForm;
					if ( frm != null )
					{
						frm.Close();
					}
				}
				// Restores the cursor set for multi-row deletion, also after an early return.
				this.Cursor = Cursors.Default;
			}
		}

		#endregion
		/// <summary>
		/// Toggling the transfer filter reruns the same filter as the search box.
		/// </summary>
		private void filterTransfertOrdersCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			displayFilterOrders();
		}
	}
	#endregion
}
