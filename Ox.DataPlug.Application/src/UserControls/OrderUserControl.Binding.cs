/*
 * Shows one order in a detail view and opens files attached to its progress history. The
 * constructor settles the page size, builds the designer controls and binds the history grid to a
 * DataTable that this control owns. OnNewEntity supplies a blank order entity. OnBindindControls
 * receives the entity and a binding source in its event arguments, links each editor to an entity
 * property by name, and copies a progress-state setting from a parent OrderListForm when there is
 * one. ExpliciteDipose clears and disposes the order table, the grid and its views, and the
 * history table, then runs the base cleanup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Ox.DataPlug.Application.Classes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Services;
using IxdeNia.Sys.Utils;
using DordeVel;
using DordeVel.UI;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices.Helpers;
using Ox.DataPlug.Application.Helper;
using DataApplicationHelper = Ox.CommonApplicationServices.Helper.DataApplicationHelper;
using IxdeNia.Sys;
using Ox.CommonApplicationServices.Contracts;
using Convert = System.Convert;

namespace Ox.DataPlug.Application.UserControls
{
    public partial class OrderUserControl : DordeVel.UI.OxViewUserControl
    {
        #region Private or Protected Members variables

        /// <summary>
        /// Page size for paged order loading. It defaults to 50000, and the constructor replaces it
        /// only when tech mode is on and the configured value is not zero.
        /// </summary>
        private int _ItemsPerPage = 50000;
        /// <summary>
        /// The contextuel menu action that need to appear
        /// </summary>
        public bool _EnableContextMenu = true;

        #endregion Private or Protected Members variables

        #region Request define

        /// <summary>
        /// Selects every order column for one account and one document type. Both values are passed
        /// as parameters, not placed in the text.
        /// </summary>
        string cst_Req_Order = "SELECT * FROM Orders WHERE (AccountsID = @AccountID) AND (DocType = @DocType)";
        /// <summary>
        /// Same filter as the query above, but paged in ID order: {0} is the number of rows to skip
        /// and {1} is the number to return. For example, 100000 and 50000 give rows 100001 to
        /// 150000. SQL Server's OFFSET ... FETCH needs the ORDER BY, and ordering on ID also keeps
        /// consecutive pages from overlapping.
        /// </summary>
        string cst_ReqPaginated = "SELECT * FROM Orders WHERE (AccountsID = @AccountID) AND (DocType = @DocType) order by ID offset {0} rows fetch next {1} rows only";
        /// <summary>
        /// Detail and tax rows are matched to their order through ValnetiaID, together with account
        /// and document type.
        /// </summary>
        string cst_Req_OrderDetail = "SELECT  *\r\n                                            FROM            OrdersDetail\r\n                                            WHERE        (AccountsID = @AccountID) AND (ValnetiaID = @OrderID) AND (DocType = @DocType)";
        /// <summary>
        /// Tax rows use the same three-part key as the detail query, so an order's lines and its
        /// taxes are read for the same account, order and document type.
        /// </summary>
        string cst_Req_OrderTaxDetail = "SELECT        *\r\n                                                  FROM          OrdersTaxDetail\r\n                                                  WHERE         (AccountsID = @AccountID) AND (ValnetiaID = @OrderID) AND (DocType = @DocType)";
        /// <summary>
        /// History rows are keyed on account and ValnetiaID only, with no DocType filter. In the
        /// selected column list, AttachedFileName comes ninth, which is position 8 counting from
        /// zero.
        /// </summary>
        string cst_Req_OrderProgressStateLog = "SELECT  ProgressStateCode, ValnetiaID, Date, Publish, SendEmail, SendSMS, UpdateOrder, LockOrder, AttachedFileName, SentToValnetia, \r\n                                                                 ReplaceFieldName1, ReplaceFieldValue1, ReplaceFieldName2, ReplaceFieldValue2, ReplaceFieldName3, ReplaceFieldValue3, \r\n                                                                 ReplaceFieldName4, ReplaceFieldValue4, ReplaceFieldName5, ReplaceFieldValue5\r\n                                                         FROM    OrderProgressStatesHistory\r\n                                                         WHERE   (AccountsID = @AccountID) AND (ValnetiaID = @OrderID)";

        #endregion Request define

        #region Field Name Define

        /// <summary>
        /// Backing table for the progress-state history grid. It is created with the control so the
        /// constructor can bind the grid to it, and ExpliciteDipose frees it.
        /// </summary>
        private DataTable _orderProgressStateLogDataTable = new DataTable();

        #endregion Field Name Define

        #region Colonne

        /// <summary>
        /// Filter column over ValnetiaID using the Egal comparison. The same field name is passed
        /// as both string arguments.
        /// </summary>
        NombreFiltreCol l_OrderNo = new NombreFiltreCol("ValnetiaID", "ValnetiaID", TypeNombreFiltreCol.Egal);
        /// <summary>
        /// String filter columns over the billing first name, last name, email and company fields,
        /// each built from the field name given twice.
        /// </summary>
        StringFiltreCol l_FirstName = new StringFiltreCol("BillingFirstName", "BillingFirstName");
        StringFiltreCol l_LastName = new StringFiltreCol("BillingLastName", "BillingLastName");
        StringFiltreCol l_Email = new StringFiltreCol("EMail", "EMail");
        StringFiltreCol l_Company = new StringFiltreCol("BillingCompany", "BillingCompany");

        #endregion Colonne

        #region Constructor/Destructor

        /// <summary>
        /// Settles the page size before the designer runs, then attaches the history grid to its
        /// table.
        /// </summary>
        public OrderUserControl()
        {
            // GetItemsPerPage is read twice here. A result of 0 keeps the 50000 default, and
            // outside tech mode the default always applies whatever the setting is.
            if (DataApplicationHelper.IsTechMode() && DataApplicationHelper.GetItemsPerPage() != 0)
            {
                this._ItemsPerPage = DataApplicationHelper.GetItemsPerPage();
            }
            // Builds the designer controls. The grid assignment below uses
            // orderProgressStateLogDataGridView, so it has to come after this call.
            InitializeComponent();
            #region Set Grids
            // The grid is bound while the table is still empty. Rows added to
            // _orderProgressStateLogDataTable later appear in the grid without another assignment.
            this.orderProgressStateLogDataGridView.DataSource = _orderProgressStateLogDataTable;
            #endregion
        }

        #endregion Constructor/Destructor

        #region IDispose

        /// <summary>
        /// Releases resources in dependency order. Order rows are cleared before their table is
        /// disposed, the grid and its views go before the history table they display is freed, and
        /// the base cleanup runs last.
        /// </summary>
        protected override void ExpliciteDipose()
        {
            // Clearing first removes the loaded order rows, so the table holds no rows when
            // Dispose runs on it.
            orderDataSet.Orders.Clear();
            orderDataSet.Orders.Dispose();

            // The grid control and each of its three views are disposed one by one, before the
            // history table is freed further down.
            orderDataGridView.Dispose();
            gridView1.Dispose();
            gridView2.Dispose();
            gridView3.Dispose();
            orderProgressStateLogDataGridView.Dispose();

            // Free some data tables
            ClassUtils.FreeAndNull(ref _orderProgressStateLogDataTable);

            // Lets pending finalizers complete before forcing a full collection, so memory held by
            // the disposed grids and tables can be reclaimed at this point.
            GC.WaitForPendingFinalizers();
            GC.Collect();

            // Base cleanup runs only after this control's own tables and grids are released.
            base.ExpliciteDipose();
        }

        #endregion IDispose

        #region Event function

        /// <summary>
        /// Open the file with windows explorer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RepositoryItemHyperLinkEdit_Click(object sender, EventArgs e)
        {
            // Stays empty when no row is selected, when the row has no items, or when no column
            // matches. An empty name skips the open step at the end.
            var fileName = "";

            // Get the selected File that correspond of order progress state
            if (gridView3.GetSelectedRows().Length != 0)
            {
                // Only the first selected row is used, so a multi-row selection opens at most that
                // row's file.
                var l_Row = gridView3.GetDataRow(gridView3.GetSelectedRows()[0]);
                if (l_Row != null && l_Row.ItemArray.Length != 0)
                {
                    // The outer loop walks the row's item positions, and the inner loop looks for
                    // the AttachedFileName column whose ColumnHandle equals the current position.
                    // The value is therefore read by index. For example, if AttachedFileName has
                    // handle 8, l_Row[8] is read. This relies on grid column handles lining up
                    // with the DataRow's column order.
                    for (var i = 0; i < l_Row.ItemArray.Length; i++)
                    {
                        foreach (GridColumn l_GridColumn in gridView3.Columns)
                        {
                            if (l_GridColumn.FieldName == "AttachedFileName"
                                &&
                                l_GridColumn.ColumnHandle == i)
                            {
                                fileName = Convert.ToString(l_Row[i]);
                                // break leaves only the column scan. The position loop keeps
                                // going, so another match at a later position would overwrite
                                // fileName.
                                break;
                            }
                        }
                    }
                }
            }

            // Null or empty names stop here, and no path is built.
            if (!fileName.IsNullOrEmpty())
            {
                // The row holds only a file name. The full path is built from that name together
                // with the current identity.
                var path = Misc.orderProgressStateCRUDFileName(InnerServicesHelper.Identity,fileName);
                // A missing file is ignored without any message, and nothing is opened.
                if (System.IO.File.Exists(path))
                {
                    path.ShellOpenFile();
                }
            }
        }

        #endregion Event function

        #region Privates functions

        #endregion Private functions

        #region IUserControl Implementation function

        /// <summary>
        /// Hands the base view a blank order entity whenever it asks for a new one.
        /// </summary>
        protected override object OnNewEntity(EventArgs e)
        {
            return new DataPlugOrderEntity();
        }

        protected override void OnBindindControls(EntityViewEventArgs e)
        {
            // GetEntity can yield null. In that case the parent lookup below still runs, but none
            // of the bindings are added.
            var l_DataEntity = e.GetEntity<DataPlugOrderEntity>();

            // as gives null when the parent is not an OrderListForm. Then _ViewProgressStates
            // keeps whatever value it already had.
            OrderListForm l_MultiOrderForm = this.Parent as OrderListForm;

            if (l_MultiOrderForm != null)
            {
                // Copies the list form's progress-state setting into this control so both use the
                // same value.
                this._ViewProgressStates = l_MultiOrderForm._ViewProgressStates;
            }

            if (l_DataEntity != null)
            {
                // Billing identity, contact and address fields. Each binding links an editor to
                // the entity property named in the string, through the binding source carried by
                // the event arguments. Renaming an entity property without updating its string
                // breaks that binding.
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


                // Shipping address block, mirroring the billing block above. The billing country
                // name is bound at its end, next to the shipping country name.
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


                // Order totals: net subtotal, global discount rate and amount, discounted
                // subtotal, shipping price with and without VAT, total VAT and net amount due.
                subTotalCalcEdit.DataBindings.Add(OxBinding.NewBinding(subTotalCalcEdit, e.BindingSourceEntity, "SubTotalNet"));
                discountRateCalcEdit.DataBindings.Add(OxBinding.NewBinding(discountRateCalcEdit, e.BindingSourceEntity, "GlobalDiscountRate"));
                discountAmountCalcEdit.DataBindings.Add(OxBinding.NewBinding(discountAmountCalcEdit, e.BindingSourceEntity, "GlobalDiscountAmount"));
                subtotalDiscountedCalcEdit.DataBindings.Add(OxBinding.NewBinding(subtotalDiscountedCalcEdit, e.BindingSourceEntity, "SubTotalNetDiscounted"));
                shippingPriceVATExcludedCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingPriceVATExcludedCalcEdit, e.BindingSourceEntity, "ShippingPriceTaxExcl"));
                shippingPriceVATIncludedCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingPriceVATIncludedCalcEdit, e.BindingSourceEntity, "ShippingPriceTaxIncl"));
                totalTaxCalcEdit.DataBindings.Add(OxBinding.NewBinding(totalTaxCalcEdit, e.BindingSourceEntity, "SubTotalVAT"));
                totalCalcEdit.DataBindings.Add(OxBinding.NewBinding(totalCalcEdit, e.BindingSourceEntity, "NetAmountDue"));

                // Payment and shipping method names, the two shipping parameters, special
                // instructions, shipping information, total weight and the cart coupon.
                paymentNameTextBox.DataBindings.Add(OxBinding.NewBinding(paymentNameTextBox, e.BindingSourceEntity, "PaymentMethodName"));
                shippingMethodTextBox.DataBindings.Add(OxBinding.NewBinding(shippingMethodTextBox, e.BindingSourceEntity, "ShippingMethodName"));
                shippingParam1TextBox.DataBindings.Add(OxBinding.NewBinding(shippingParam1TextBox, e.BindingSourceEntity, "ShippingParam1"));
                shippingParam2TextBox.DataBindings.Add(OxBinding.NewBinding(shippingParam2TextBox, e.BindingSourceEntity, "ShippingParam2"));
                instructionsTextBox.DataBindings.Add(OxBinding.NewBinding(instructionsTextBox, e.BindingSourceEntity, "SpecialInstructions"));
                shippingInfoTextBox.DataBindings.Add(OxBinding.NewBinding(shippingInfoTextBox, e.BindingSourceEntity, "ShippingInfo"));
                totalWeightCalcEdit.DataBindings.Add(OxBinding.NewBinding(totalWeightCalcEdit, e.BindingSourceEntity, "TotalWeight"));
                cartCouponTextBox.DataBindings.Add(OxBinding.NewBinding(shippingInfoTextBox, e.BindingSourceEntity, "CartCoupon"));

                // Shipping VAT amount and rate, which complete the shipping prices bound in the
                // totals block.
                shippingVATAmountCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingVATAmountCalcEdit, e.BindingSourceEntity, "ShippingVATAmount"));
                shippingVATRateCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingVATRateCalcEdit, e.BindingSourceEntity, "ShippingTaxRate"));

                // Fiscal code of the billing party, shown as plain text.
                fiscalCodeTextBox.DataBindings.Add(OxBinding.NewBinding(fiscalCodeTextBox, e.BindingSourceEntity, "FiscalCode"));
				
                //Titre du client
                titleTextBox.DataBindings.Add(OxBinding.NewBinding(titleTextBox, e.BindingSourceEntity, "BillingTitle"));
                // The shipping title pairs with the billing title bound on the previous line.
                shippingTitleTextBox.DataBindings.Add(OxBinding.NewBinding(shippingTitleTextBox, e.BindingSourceEntity, "ShippingTitle"));

                //Numéro de facture
                invoiceNoTextBox.DataBindings.Add(OxBinding.NewBinding(invoiceNoTextBox, e.BindingSourceEntity, "InvoiceID"));

                //Date de facture
                invoiceDateTextBox.DataBindings.Add(OxBinding.NewBinding(invoiceDateTextBox, e.BindingSourceEntity, "InvoiceDate"));

                //Delivery date
                deliveryDateTextBox.DataBindings.Add(OxBinding.NewBinding(deliveryDateTextBox, e.BindingSourceEntity, "DateOfDelivery"));

                //Point de vente
                pointOfSaleTextBox.DataBindings.Add(OxBinding.NewBinding(pointOfSaleTextBox, e.BindingSourceEntity, "PointOfSales"));

                //N° Document export
                exportDocumentIDTextBox.DataBindings.Add(OxBinding.NewBinding(exportDocumentIDTextBox, e.BindingSourceEntity, "ExportDocumentID"));

                //Date de transformation
                exportDocumentTransformationDateTextBox.DataBindings.Add(OxBinding.NewBinding(exportDocumentTransformationDateTextBox, e.BindingSourceEntity, "CurrentExportDocumentTransformationDate"));

                //Document en cours
                currentDocumentTextBox.DataBindings.Add(OxBinding.NewBinding(currentDocumentTextBox, e.BindingSourceEntity, "CurrentExportDocumentID"));

                //Type de document
                currentDocumentTypeTextBox.DataBindings.Add(OxBinding.NewBinding(currentDocumentTypeTextBox, e.BindingSourceEntity, "CurrentExportDocumentTypeName"));

                //Status document
                currentDocumentStatusTextBox.DataBindings.Add(OxBinding.NewBinding(currentDocumentStatusTextBox, e.BindingSourceEntity, "CurrentExportDocumentStatusName"));

                //Currency
                currencyTextBox.DataBindings.Add(OxBinding.NewBinding(currencyTextBox, e.BindingSourceEntity, "CurrencyISOCode"));

                //Custom fields
                customTextField1TxtBox.DataBindings.Add(OxBinding.NewBinding(customTextField1TxtBox, e.BindingSourceEntity, "CustomFieldText1"));
                // Further text custom fields. Numbering runs from 1 to 4, matching
                // CustomFieldText1 to CustomFieldText4.
                customTextField2TxtBox.DataBindings.Add(OxBinding.NewBinding(customTextField2TxtBox, e.BindingSourceEntity, "CustomFieldText2"));
                customTextField3TxtBox.DataBindings.Add(OxBinding.NewBinding(customTextField3TxtBox, e.BindingSourceEntity, "CustomFieldText3"));
                customTextField4TxtBox.DataBindings.Add(OxBinding.NewBinding(customTextField4TxtBox, e.BindingSourceEntity, "CustomFieldText4"));
                // Numeric custom fields. The single date field that follows binds to
                // CustomFieldDate, which has no number suffix.
                customNumericField1TxtBox.DataBindings.Add(OxBinding.NewBinding(customNumericField1TxtBox, e.BindingSourceEntity, "CustomFieldNumeric1"));
                customNumericField2TxtBox.DataBindings.Add(OxBinding.NewBinding(customNumericField2TxtBox, e.BindingSourceEntity, "CustomFieldNumeric2"));
                customDateField1TxtBox.DataBindings.Add(OxBinding.NewBinding(customDateField1TxtBox, e.BindingSourceEntity, "CustomFieldDate"));

                //SalesRepString
                salesRepresentativeTextBox.DataBindings.Add(OxBinding.NewBinding(salesRepresentativeTextBox, e.BindingSourceEntity, "SalesRepCode"));

                //Payement Fees VAT excludeds
                paymentFeesVATExcludedCalcEdit.DataBindings.Add(OxBinding.NewBinding(paymentFeesVATExcludedCalcEdit, e.BindingSourceEntity, "PaymentFeesTaxExc"));

                //Payement Fees VAT included
                paymentFeesVATIncludedCalcEdit.DataBindings.Add(OxBinding.NewBinding(shippingPriceVATIncludedCalcEdit, e.BindingSourceEntity, "PaymentFeesTaxInc"));

                //Payement fees VAT amounts
                paymentFeesVATAmountCalcEdit.DataBindings.Add(OxBinding.NewBinding(paymentFeesVATAmountCalcEdit, e.BindingSourceEntity, "PaymentFeesVATAmount"));

                //Payement fees VAT rate
                paymentFeesVATRateCalcEdit.DataBindings.Add(OxBinding.NewBinding(paymentFeesVATRateCalcEdit, e.BindingSourceEntity, "PaymentFeesTaxRate"));

                //Cash On Delivery
                cashOnDeliveryCheckBox.DataBindings.Add(OxBinding.NewBinding(cashOnDeliveryCheckBox, e.BindingSourceEntity, "CashOnDelivery"));

                //Check
                checkNumberTextBox.DataBindings.Add(OxBinding.NewBinding(checkNumberTextBox, e.BindingSourceEntity, "PMPTransactionID"));

                //Loyalty points earned
                loyaltyPointsEarnedCalcEdit.DataBindings.Add(OxBinding.NewBinding(loyaltyPointsEarnedCalcEdit, e.BindingSourceEntity, "LoyaltyPointsEarned"));

                //Loyalty points used
                loyaltyPointsUsedCalcEdit.DataBindings.Add(OxBinding.NewBinding(loyaltyPointsUsedCalcEdit, e.BindingSourceEntity, "LoyaltyPointsUsed"));

                //Taxes amount VAT excluded
                amountTaxesVATExcCalcEdit.DataBindings.Add(OxBinding.NewBinding(amountTaxesVATExcCalcEdit, e.BindingSourceEntity, "AmountTaxesVATExc"));

                //Taxes amount VAT included
                amountTaxesVATIncCalcEdit.DataBindings.Add(OxBinding.NewBinding(amountTaxesVATIncCalcEdit, e.BindingSourceEntity, "AmountTaxesVATInc"));

                //Taxes VAT amount
                amountTaxesVATAmountCalcEdit.DataBindings.Add(OxBinding.NewBinding(amountTaxesVATAmountCalcEdit, e.BindingSourceEntity, "AmountTaxesVATAmount"));

                //LegalForm
                legalFormTextBox.DataBindings.Add(OxBinding.NewBinding(legalFormTextBox, e.BindingSourceEntity, "LegalForm"));

                //NAF Code
                NAFCodeTextBox.DataBindings.Add(OxBinding.NewBinding(NAFCodeTextBox, e.BindingSourceEntity, "NAFCode"));


                //Tracking Number
                trackingNumberTextBox.DataBindings.Add(OxBinding.NewBinding(trackingNumberTextBox, e.BindingSourceEntity, "TrackingNumber"));

                //Tracking Url
                trackingURLHyperLinkEdit.DataBindings.Add(OxBinding.NewBinding(trackingURLHyperLinkEdit, e.BindingSourceEntity, "TrackingUrl"));

                //Transporter name
                transporterNameTextBox.DataBindings.Add(OxBinding.NewBinding(transporterNameTextBox, e.BindingSourceEntity, "TransportName"));

                //Tracking Number Return
                trackingNumberReturnTextBox.DataBindings.Add(OxBinding.NewBinding(trackingNumberReturnTextBox, e.BindingSourceEntity, "TrackingNumberReturn"));

                //Customer Code
                customerCodeTextBox.DataBindings.Add(OxBinding.NewBinding(customerCodeTextBox, e.BindingSourceEntity, "CustomerCode"));

                //Comment
                commentTextBox.DataBindings.Add(OxBinding.NewBinding(commentTextBox, e.BindingSourceEntity, "Comment"));

                //Gift
                giftCheckBox.DataBindings.Add(OxBinding.NewBinding(giftCheckBox, e.BindingSourceEntity, "Gift"));

                //GiftMessage
                giftTextBox.DataBindings.Add(OxBinding.NewBinding(giftTextBox, e.BindingSourceEntity, "GiftMessage"));
            }
        }

        #endregion IUserControl Implementation function
    }
}
