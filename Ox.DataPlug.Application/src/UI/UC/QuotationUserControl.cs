/*
 * Declares the fields of a Windows Forms view control that holds an XtraGrid for order rows and a
 * single XtraTabControl with pages for addresses, lines, totals, instructions and custom fields.
 * Data moves from a table adapter into a typed DataSet table, and a BindingSource over that table
 * is what grids and editors can bind to. Four dataset and adapter pairs cover orders, order lines,
 * tax details and the progress state log, with five BindingSources among them. A search text box,
 * a flow panel for extra filters and a page combo box are also declared, and _DataAccount holds an
 * IDataAccount beside the controls.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Ox.DataPlug.Application.DataSet;
using Ox.WinCRUDServices;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Ox.DataPlug.Application.DataSet.OrderDataSetTableAdapters;

namespace Ox.DataPlug.Application.UI.UC
{
    /// <summary>
    /// Liste des commandes.
    /// </summary>
    [ToolboxItem(true)]
    public partial class QuotationUserControl : DordeVel.UI.OxViewUserControl
    {
        #region Champs
        /// <summary>
        /// Source des données de la liste.
        /// </summary>
        private IDataAccount _DataAccount;

        #endregion

        /// <summary>
        /// Holds the non-visual components of this control, such as the binding sources, datasets
        /// and table adapters declared below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Eight XtraTabPage fields are declared in this class, and quotationDetailTabPage is its
        /// only XtraTabControl. A page shows only once it sits in a tab control's TabPages
        /// collection, and its index in that collection sets the order of the tabs. Its place in
        /// this field list does not.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage shippingAddressPage;
        /// <summary>
        /// DataGridView column objects like these can belong only to a System.Windows.Forms grid.
        /// They are not the columns of gridView1 or gridView2, so editing them leaves those two
        /// views unchanged.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// A DataGridViewColumn can sit in the Columns collection of only one DataGridView at a
        /// time. Adding it to a second grid throws InvalidOperationException, so two grids that
        /// show the same field need two column objects.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// Numbered columns such as dataGridViewTextBoxColumn1 give no hint of their data; only
        /// their DataPropertyName says which field they show.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// These four columns are named for item SKU, category name, stock quantity and reorder
        /// quantity. colItemSKU shares the first stem, but no col* field is named for category,
        /// stock or reorder, so renaming one of those has no XtraGrid counterpart to match.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn itemSKUDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn category1NameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityInStockDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityReorderDataGridViewTextBoxColumn;
        /// <summary>
        /// A ToolStripMenuItem appears only inside a ToolStrip's Items collection, such as a
        /// ContextMenuStrip, and raises Click when picked. What picking it does is set only by the
        /// handler attached to that event.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// There are two ContextMenuStrip fields, this one and contextMenuStrip1. A
        /// ContextMenuStrip opens on right-click only for controls whose ContextMenuStrip property
        /// points to it, or when Show is called, so declaring it shows nothing by itself.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip orderContextMenuStrip;
        /// <summary>
        /// Four SplitContainers are declared here. Each has exactly two panels, Panel1 and Panel2,
        /// and child controls go into a panel's Controls collection.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Despite its suffix, this field is the XtraTabControl itself, not one of its XtraTabPage
        /// pages.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl quotationDetailTabPage;
        private DevExpress.XtraTab.XtraTabPage detailTabPage;
        private DevExpress.XtraTab.XtraTabPage mainInformationAddressPage;
        /// <summary>
        /// Despite its DataGridView suffix, this is a DevExpress GridControl, so DataGridView
        /// members and DataGridViewColumn objects do not apply to it. A GridControl draws through
        /// its MainView, and gridView1 and gridView2 are the only GridView fields in this class.
        /// </summary>
        private DevExpress.XtraGrid.GridControl orderDataGridView;
        /// <summary>
        /// The line grid is also a GridControl with the same naming mismatch. Each GridControl
        /// draws from its own DataSource and its own MainView.
        /// </summary>
        private DevExpress.XtraGrid.GridControl orderDetailDataGridView;
        /// <summary>
        /// The quote list's binding source, dataset and table adapter belong together. The adapter
        /// type comes from the table adapters namespace of OrderDataSet, so a schema change there
        /// has to be matched in both.
        /// </summary>
        private System.Windows.Forms.BindingSource ordersBindingSource;
        /// <summary>
        /// A typed DataSet keeps its tables in memory. Edits made through a BindingSource change
        /// only this copy, and the database gets them only when the table adapter's Update is
        /// called for the changed rows.
        /// </summary>
        private Ox.DataPlug.Application.DataSet.OrderDataSet orderDataSet;
        /// <summary>
        /// A typed TableAdapter's Fill loads query results into a table of the dataset. Its
        /// ClearBeforeFill flag, true by default, empties the table first. When the flag is false,
        /// a second Fill merges rows through the primary key, or appends duplicates if the table
        /// has none.
        /// </summary>
        private Ox.DataPlug.Application.DataSet.OrderDataSetTableAdapters.OrdersTableAdapter ordersTableAdapter;
        /// <summary>
        /// The line-item data has its own dataset and adapter. Its binding source moves its current
        /// position independently of ordersBindingSource, so the two do not stay in step unless
        /// something links them.
        /// </summary>
        private System.Windows.Forms.BindingSource ordersDetailBindingSource;
        /// <summary>
        /// A DataRelation can join only tables of the same DataSet. Because the lines live in their
        /// own DataSet, nothing at the data level connects them to the orders in OrderDataSet.
        /// </summary>
        private Ox.DataPlug.Application.DataSet.OrderDetailDataSet orderDetailDataSet;
        /// <summary>
        /// The ClearBeforeFill rule applies here too. For example, with the flag off, filling three
        /// lines for one order and then two lines for another would leave five rows in the table.
        /// </summary>
        private Ox.DataPlug.Application.DataSet.OrderDetailDataSetTableAdapters.OrdersDetailTableAdapter ordersDetailTableAdapter;
        /// <summary>
        /// Label and text box fields pair up by name stem, for example emailLabel with
        /// emailTextBox. Nothing in the types links a caption to its box, so renaming one leaves
        /// the other as it was. exportDocumentIDLabel pairs with exportDocumentIDTextBox, which is
        /// declared much later.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel exportDocumentIDLabel;
        /// <summary>
        /// The column fields closest in name to numberIntraCommunityVATTextBox are
        /// companyVATNumberDataGridViewTextBoxColumn and colCompanyVATNumber. The stems differ, so
        /// a search for one name will not find the others.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox numberIntraCommunityVATTextBox;
        private DordeVel.UI.CommonControls.OxTextBox companyTextBox;
        private DordeVel.UI.CommonControls.OxTextBox emailTextBox;
        private DordeVel.UI.CommonControls.OxTextBox lastNameTextBox;
        private DordeVel.UI.CommonControls.OxTextBox firstNameTextBox;
        private DordeVel.UI.CommonControls.OxLabel numberIntraCommunityVATLabel;
        private DordeVel.UI.CommonControls.OxLabel companyLabel;
        private DordeVel.UI.CommonControls.OxLabel emailLabel;
        private DordeVel.UI.CommonControls.OxLabel lastNameLabel;
        private DordeVel.UI.CommonControls.OxLabel firstNameLabel;
        private DevExpress.XtraTab.XtraTabPage billingAddressTabPage;
        /// <summary>
        /// Most billing address boxes carry no billing prefix: stateTextBox, faxTextBox,
        /// cityTextBox and the rest. Only billingCountryNameTextBox, billingAddressL1TextBox and
        /// billingAddressL2TextBox include it, while shippingCityTextBox and its siblings carry the
        /// shipping prefix.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox stateTextBox;
        private DordeVel.UI.CommonControls.OxTextBox faxTextBox;
        /// <summary>
        /// The country comes as two boxes, countryISOCodeTextBox and billingCountryNameTextBox, in
        /// line with the separate colBillingCountryISOCode and colBillingCountryName columns.
        /// Nothing in their types keeps the two boxes consistent with each other.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox countryISOCodeTextBox;
        /// <summary>
        /// Despite the Label in its name, secondaryPhoneLabelTextBox is a text box, and
        /// secondaryPhoneLabel is its caption. No column field uses the word secondary; the phone
        /// columns are the main, cell, fax and shipping ones.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox secondaryPhoneLabelTextBox;
        /// <summary>
        /// The boxes say postal code while the columns say ZipCode, as in colBillingZipCode and
        /// colShippingZipCode, so a search by one term misses the other.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox postalCodeTextBox;
        private DordeVel.UI.CommonControls.OxTextBox phoneTextBox;
        private DordeVel.UI.CommonControls.OxTextBox cityTextBox;
        private DordeVel.UI.CommonControls.OxLabel stateLabel;
        private DordeVel.UI.CommonControls.OxLabel countryLabel;
        private DordeVel.UI.CommonControls.OxLabel faxLabel;
        private DordeVel.UI.CommonControls.OxLabel postalCodeLabel;
        private DordeVel.UI.CommonControls.OxLabel secondaryPhoneLabel;
        private DordeVel.UI.CommonControls.OxLabel cityLabel;
        private DordeVel.UI.CommonControls.OxLabel phoneLabel;
        /// <summary>
        /// The grid side has two shipping state fields, colShippingState and colShippingStateName,
        /// against the single shippingStateTextBox.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox shippingStateTextBox;
        private DordeVel.UI.CommonControls.OxLabel shippingStateLabel;
        private DordeVel.UI.CommonControls.OxTextBox shippingPhoneTextBox;
        /// <summary>
        /// The two shipping country boxes, shippingCountryTextBox and shippingCountryNameTextBox,
        /// line up with colShippingCountryISOCode and colShippingCountryName. Which value each box
        /// shows is set by its binding, not by its name.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox shippingCountryTextBox;
        private DordeVel.UI.CommonControls.OxTextBox shippingPostalCodeTextBox;
        private DordeVel.UI.CommonControls.OxTextBox shippingCityTextBox;
        private DordeVel.UI.CommonControls.OxLabel shippingPhoneLabel;
        private DordeVel.UI.CommonControls.OxLabel shippingCountryLabel;
        private DordeVel.UI.CommonControls.OxLabel shippingPostalCodeLabel;
        private DordeVel.UI.CommonControls.OxLabel shippingCityLabel;
        private DordeVel.UI.CommonControls.OxTextBox shippingLastNameTextBox;
        private DordeVel.UI.CommonControls.OxTextBox shippingFirstNameTextBox;
        /// <summary>
        /// Numbered OxLabel fields, from oxLabel1 to oxLabel31, give no hint of the caption they
        /// show or of the box they sit beside.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel oxLabel1;
        private DordeVel.UI.CommonControls.OxLabel oxLabel2;
        private DordeVel.UI.CommonControls.OxTextBox shippingCompanyTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel3;
        private DordeVel.UI.CommonControls.OxTextBox billingCountryNameTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel5;
        private DordeVel.UI.CommonControls.OxTextBox shippingCountryNameTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel4;
        /// <summary>
        /// The totals page pairs captions declared here with CalcEdit values declared further down,
        /// for example subtotalLabel with subTotalCalcEdit and subtotalDiscountedLabel with
        /// subtotalDiscountedCalcEdit. Note the capital T in subTotalCalcEdit when searching.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage totalTabPage;
        private DordeVel.UI.CommonControls.OxLabel subtotalDiscountedLabel;
        private DordeVel.UI.CommonControls.OxLabel oxLabel6;
        /// <summary>
        /// One caption, discountLabel, stands for two value editors, discountRateCalcEdit and
        /// discountAmountCalcEdit. These match the grid's colGlobalDiscountRate and
        /// colGlobalDiscountAmount.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel discountLabel;
        private DordeVel.UI.CommonControls.OxLabel subtotalLabel;
        private DordeVel.UI.CommonControls.OxLabel oxLabel9;
        /// <summary>
        /// shippingPriceLabel has two value editors, shippingPriceVATExcludedCalcEdit and
        /// shippingPriceVATIncludedCalcEdit, matching colShippingPriceTaxExcl and
        /// colShippingPriceTaxIncl.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel shippingPriceLabel;
        private DordeVel.UI.CommonControls.OxLabel oxLabel10;
        /// <summary>
        /// The instruction page's text boxes are declared next to group boxes: shippingInfoTextBox
        /// after oxGroupBox1, and instructionsTextBox after instructionsGroupBox. Each control's
        /// Parent decides which box contains it; declaration order does not.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage instructionsTabPage;
        private DordeVel.UI.CommonControls.OxGroupBox oxGroupBox1;
        /// <summary>
        /// Two column fields are named for instructions, colSpecialInstructions and
        /// colLogisticsServiceProviderInstructions. instructionsTextBox shares its exact stem with
        /// neither of them.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox shippingInfoTextBox;
        private DordeVel.UI.CommonControls.OxGroupBox instructionsGroupBox;
        private DordeVel.UI.CommonControls.OxTextBox instructionsTextBox;
        /// <summary>
        /// colCartCoupon has an order-level name, while colDiscountCoupon is declared among the
        /// line columns. Keep the two apart when changing coupon handling.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox cartCouponTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel13;
        /// <summary>
        /// Tax details use a third dataset, separate from the quote and line datasets. Filling one
        /// of the three does not fill the others.
        /// </summary>
        private System.Windows.Forms.BindingSource ordersTaxDetailBindingSource;
        private Ox.DataPlug.Application.DataSet.OrderTaxDetailDataSet orderTaxDetailDataSet;
        /// <summary>
        /// This adapter follows the same Fill rule: with ClearBeforeFill off, filling tax rows for
        /// a second order adds them to those already loaded.
        /// </summary>
        private Ox.DataPlug.Application.DataSet.OrderTaxDetailDataSetTableAdapters.OrdersTaxDetailTableAdapter ordersTaxDetailTableAdapter;
        /// <summary>
        /// shippingTaxRateLabel captions a rate whose editor is named shippingVATRateCalcEdit, so
        /// Tax and VAT stand for the same thing in this pair. The grid column is
        /// colShippingTaxRate.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel oxLabel7;
        private DordeVel.UI.CommonControls.OxLabel oxLabel8;
        private DordeVel.UI.CommonControls.OxLabel shippingTaxRateLabel;
        /// <summary>
        /// The boxes use L1 and L2 for billing and shipping address lines. The DataGridView columns
        /// split both addresses into L1 to L4, while the billing col* fields use Street, Building,
        /// Floor and OtherInfo; only shipping has col* fields in both schemes.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox billingAddressL2TextBox;
        private DordeVel.UI.CommonControls.OxLabel billingAddressL2Label;
        private DordeVel.UI.CommonControls.OxTextBox billingAddressL1TextBox;
        /// <summary>
        /// billingAddressFlootLabel is declared beside billingAddressL1TextBox but shares no name
        /// stem with it, so a search for L1 will not reach it.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel billingAddressFlootLabel;
        private DordeVel.UI.CommonControls.OxTextBox shippingAddressL2TextBox;
        private DordeVel.UI.CommonControls.OxLabel shippingAddressL2Label;
        private DordeVel.UI.CommonControls.OxTextBox shippingAddressL1TextBox;
        /// <summary>
        /// oxLabel18 sits beside shippingAddressL1TextBox in the declarations, as the numbered
        /// counterpart of billingAddressFlootLabel.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel oxLabel18;
        private DordeVel.UI.CommonControls.OxTextBox titleTextBox;
        /// <summary>
        /// TitleLabel starts with a capital T, unlike titleTextBox. C# names are case-sensitive, so
        /// a reference written titleLabel does not resolve to this field.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel TitleLabel;
        /// <summary>
        /// colExportDocumentID and colExportID are two separate grid columns. Check which one a
        /// change to export identifiers is meant for.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox exportDocumentIDTextBox;
        private DordeVel.UI.CommonControls.OxTextBox fiscalCodeTextBox;
        private DordeVel.UI.CommonControls.OxLabel fiscalCodeLabel;
        private DordeVel.UI.CommonControls.OxTextBox shippingTitleTextBox;
        private DordeVel.UI.CommonControls.OxLabel shippingTitleLabel;
        /// <summary>
        /// Two grid columns are named for currency, colCurrencyCode and colCurrencyISOCode. A
        /// single simple binding ties this box to only one data member.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox currencyTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel20;
        /// <summary>
        /// These DataGridView columns are a separate set from the XtraGrid col* columns further
        /// down. Renaming a dataset field means updating both sets wherever they are bound.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn valnetiaIDDataGridViewTextBoxColumn;
        /// <summary>
        /// The ID, AccountsID and ValnetiaID stems come back in the line columns with suffix 1 and
        /// in the col* fields, for example colID and colID1. A change to an identifier touches
        /// several fields.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountsIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eMailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingCompanyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingAddressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingAddressL1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingAddressL2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingAddressL3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingAddressL4DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingCityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingZipCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingStateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingCountryISOCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingCountryNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingFaxDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingFirstNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingLastNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingPhoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn billingCellPhoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingFirstNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingLastNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingCompanyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingAddressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingAddressL1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingAddressL2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingAddressL3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingAddressL4DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingCityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingStateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingZipCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingCountryISOCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingPhoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingCountryNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingInfoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingMethodNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn logisticsServiceProviderAccessDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn logisticsServiceProviderInstructionsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentNameDataGridViewTextBoxColumn;
        /// <summary>
        /// pMProcessorCodeDataGridViewTextBoxColumn starts with a lowercase p followed by a capital
        /// M. Its XtraGrid namesake is colPMProcessorCode.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn pMProcessorCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn specialInstructionsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingTaxRateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesRepCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn languageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remoteIPAddrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentStatusCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentStatusLastModifiedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingVATAmountDataGridViewTextBoxColumn;
        /// <summary>
        /// vatIncluded and ecotaxIncluded are text box columns, while Free uses a check box column.
        /// A text box cell holding a boolean shows it as the text True or False, not as a check.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn vatIncludedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ecotaxIncludedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn companyVATNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn subTotalGrossLinesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn subTotalNetLinesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn globalDiscountRateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn globalDiscountAmountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn subTotalVATDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingPriceTaxExclDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingPriceTaxInclDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ecoTaxAmountTaxInclDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn netAmountDueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalWeightDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cartCouponDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn progressStateIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn;
        /// <summary>
        /// The sentToValnetia stem gives three DataGridView fields, plain and with suffix 1 and 2,
        /// and two XtraGrid fields, colSentToValnetia and colSentToValnetia1. Each is a separate
        /// object.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn sentToValnetiaDataGridViewTextBoxColumn;
        /// <summary>
        /// ExportDate breaks the column naming pattern with a capital first letter and no type
        /// suffix. colExportDate is its XtraGrid namesake.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ExportDate;
        /// <summary>
        /// The progress state log has its own dataset, adapter and binding source.
        /// </summary>
        private System.Windows.Forms.BindingSource orderProgressStateLogBindingSource;
        /// <summary>
        /// As with the line data, the log rows sit in their own DataSet, so no DataRelation can
        /// link them to OrderDataSet.
        /// </summary>
        private Ox.DataPlug.Application.DataSet.OrderProgressStateLogDataSet orderProgressStateLogDataSet;
        /// <summary>
        /// This binding source is separate from ordersDetailBindingSource. Each one keeps its own
        /// current position and its own filter.
        /// </summary>
        private System.Windows.Forms.BindingSource ordersDetailTableAdapterBindingSource;
        /// <summary>
        /// The log's adapter is declared after ordersDetailTableAdapterBindingSource instead of
        /// next to its dataset. Field order has no effect in C#, so nothing depends on this
        /// placement.
        /// </summary>
        private Ox.DataPlug.Application.DataSet.OrderProgressStateLogDataSetTableAdapters.OrderProgressStateLogTableAdapter orderProgressStateLogTableAdapter;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// This field is a GroupBox even though its name ends in Label.
        /// </summary>
        private System.Windows.Forms.GroupBox searchLabel;
        /// <summary>
        /// A TextBox stores text and raises TextChanged. If that text is put into a BindingSource
        /// Filter expression, a quote inside it must be doubled, for example L'Atelier written as
        /// 'L''Atelier', or the expression fails to parse.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox searchTextBox;
        /// <summary>
        /// CustomFieldsTabPage starts with a capital C, unlike the other page fields.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage CustomFieldsTabPage;
        /// <summary>
        /// All seven custom field boxes are OxTextBox, including the date and numeric ones, while
        /// the totals use CalcEdit. If their values are parsed from text, culture matters: 12,5
        /// reads as 12.5 under a French culture but as 125 under the invariant culture, where the
        /// comma separates digit groups.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox customNumericField2TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customNumericField1TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customDateField1TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customTextField4TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customTextField3TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customTextField2TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customTextField1TxtBox;
        /// <summary>
        /// The column fields closest in name are colSalesRepCode and
        /// salesRepCodeDataGridViewTextBoxColumn. Representative is spelled out only in this box's
        /// name.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox salesRepresentativeTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel21;
        /// <summary>
        /// The GroupControl fields are declared in the order 3, 1, 2. The numbers say nothing about
        /// layout, which comes from each control's Parent, Dock and Location.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// A menu item belongs to whichever menu's Items collection it joins. Declaring it next to
        /// orderContextMenuStrip does not make it belong to that menu.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// A FlowLayoutPanel lays out its children in the order they are added and wraps them, so
        /// filter controls added to it need no coordinates.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpAdditionnalFilter;
        /// <summary>
        /// A trailing 1 or 2 on a column field only keeps the name unique, because another field
        /// already uses the base name. The suffix is no guide to which grid the column belongs to.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountsIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn valnetiaIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sentToValnetiaDataGridViewTextBoxColumn1;
        /// <summary>
        /// Each line column from itemOxID to Free has a col* counterpart with the same stem, such
        /// as colItemSKU, colNetPrice or colFree. Renaming a line field means updating both.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn itemOxIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemSKUDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemSKUOriginalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        /// <summary>
        /// PackagingQty and PackagingName break the naming pattern with capitals and no type
        /// suffix, like ExportDate. Their XtraGrid namesakes are colPackagingQty and
        /// colPackagingName.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PackagingQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn PackagingName;
        private System.Windows.Forms.DataGridViewTextBoxColumn grossPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn grossAmountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountRateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn netPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxRateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn netAmountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vATAmountDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ecotaxValueTaxInclDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn attribute1NameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn attribute1ValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn attribute2NameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn attribute2ValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn attributeTextNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn attributeTextValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountCouponDataGridViewTextBoxColumn;
        /// <summary>
        /// Free is the only DataGridViewCheckBoxColumn in this class. Its cells hold a bool, or a
        /// CheckState value when ThreeState is true.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Free;
        /// <summary>
        /// XtraGrid GridColumn fields start here. Only a GridView such as gridView1 or gridView2
        /// can host them, not the DataGridView columns above.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// A GridColumn shows data only when its FieldName matches a field of the view's data
        /// source. It stays hidden while its VisibleIndex is below zero, and setting Visible to
        /// true gives it an index again.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaID;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEMail;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingLastName;
        /// <summary>
        /// On screen, VisibleIndex sets the column order. The order of these declarations does not,
        /// even though colNetAmountDue follows the contact columns here.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colNetAmountDue;
        private DevExpress.XtraGrid.Columns.GridColumn colExportDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUserID;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountsID;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingAddress;
        /// <summary>
        /// The billing address parts here are Building, Floor, OtherInfo and Street. Shipping has
        /// both these parts and L1 to L4, so the billing and shipping column sets are not mirror
        /// images.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colBillingAddressBuilding;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingAddressFloor;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingAddressOtherInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingAddressStreet;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingCellPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingCity;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingCountryISOCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingCountryName;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingFax;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingState;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingZipCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCartCoupon;
        private DevExpress.XtraGrid.Columns.GridColumn colCompanyVATNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCreated;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyCode;
        private DevExpress.XtraGrid.Columns.GridColumn colEcoTaxAmountTaxIncl;
        private DevExpress.XtraGrid.Columns.GridColumn colEcotaxIncluded;
        private DevExpress.XtraGrid.Columns.GridColumn colExportID;
        private DevExpress.XtraGrid.Columns.GridColumn colGlobalDiscountAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colGlobalDiscountRate;
        private DevExpress.XtraGrid.Columns.GridColumn colInternalNote;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceDate;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colInvoiceID;
        private DevExpress.XtraGrid.Columns.GridColumn colLanguage;
        private DevExpress.XtraGrid.Columns.GridColumn colModified;
        private DevExpress.XtraGrid.Columns.GridColumn colLogisticsServiceProviderAccess;
        private DevExpress.XtraGrid.Columns.GridColumn colLogisticsServiceProviderInstructions;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentName;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentStatusCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentStatusLastModified;
        private DevExpress.XtraGrid.Columns.GridColumn colPMProcessorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colProgressStateID;
        private DevExpress.XtraGrid.Columns.GridColumn colRemoteIPAddr;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesRepCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSentToValnetia;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddressFloor;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddressBuilding;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddressL1;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddressL2;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddressL3;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddressL4;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddressOtherInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddressStreet;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingCity;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingCountryISOCode;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingCountryName;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingID;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingMethodName;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingParam1;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingParam2;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingPhone;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingPriceTaxExcl;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingPriceTaxIncl;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingProcessorCode;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingState;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingTaxRate;
        /// <summary>
        /// colShippingVATAmount and colShppingVATAmount are two separate fields whose names differ
        /// by one letter. Check which one a change is meant for.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colShippingVATAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingZipCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotalGrossLines;
        private DevExpress.XtraGrid.Columns.GridColumn colShppingVATAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecialInstructions;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotalNetLines;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotalVAT;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalWeight;
        /// <summary>
        /// colTotalWeight1 is a second weight column beside colTotalWeight. If both use the same
        /// FieldName, the same value shows twice.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colTotalWeight1;
        private DevExpress.XtraGrid.Columns.GridColumn colVatIncluded;
        /// <summary>
        /// These three captions match amountTaxesVATExcCalcEdit, amountTaxesVATIncCalcEdit and
        /// amountTaxesVATAmountCalcEdit by name stem.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel amountTaxesVATAmountLabel;
        private DordeVel.UI.CommonControls.OxLabel amountTaxesVATIncLabel;
        private DordeVel.UI.CommonControls.OxLabel amountTaxesVATExcLabel;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private DordeVel.UI.CommonControls.OxButton taxDetailButton;
        private DordeVel.UI.CommonControls.OxButton packDetailButton;
        /// <summary>
        /// Columns such as colID1, colValnetiaID1 and colCreated1 repeat names used above, so they
        /// carry a suffix to stay distinct fields.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colID1;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountsID1;
        private DevExpress.XtraGrid.Columns.GridColumn colItemOxID;
        private DevExpress.XtraGrid.Columns.GridColumn colItemSKU;
        private DevExpress.XtraGrid.Columns.GridColumn colItemSKUOriginal;
        private DevExpress.XtraGrid.Columns.GridColumn colItemName;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colGrossPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colGrossAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxRate;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountRate;
        private DevExpress.XtraGrid.Columns.GridColumn colNetPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colNetAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colVATAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colEcotaxValueTaxIncl;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute1Name;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute1Value;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute2Name;
        private DevExpress.XtraGrid.Columns.GridColumn colAttribute2Value;
        private DevExpress.XtraGrid.Columns.GridColumn colAttributeTextName;
        private DevExpress.XtraGrid.Columns.GridColumn colAttributeTextValue;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountCoupon;
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaID1;
        private DevExpress.XtraGrid.Columns.GridColumn colCreated1;
        private DevExpress.XtraGrid.Columns.GridColumn colModified1;
        private DevExpress.XtraGrid.Columns.GridColumn colSentToValnetia1;
        private DevExpress.XtraGrid.Columns.GridColumn colFree;
        /// <summary>
        /// The options come as colPdtOptID plus three name and value pairs, colOptionName1 with
        /// colOptionValue1 up to 3. None of the DataGridView line columns carries an option field.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPdtOptID;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionName1;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionValue1;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionName2;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionValue2;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionName3;
        private DevExpress.XtraGrid.Columns.GridColumn colOptionValue3;
        private DevExpress.XtraGrid.Columns.GridColumn colPackagingQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPackagingName;
        private DevExpress.XtraGrid.Columns.GridColumn colLinkedTo;
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaLineID;
        private DevExpress.XtraGrid.Columns.GridColumn colDocType;
        /// <summary>
        /// colAmountTaxList and colTaxFormula have no DataGridView namesake in this class.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colAmountTaxList;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxFormula;
        /// <summary>
        /// This MiroVanGridView is the only grid here that is not an XtraGrid GridControl, so it is
        /// the only grid that DataGridView column objects could belong to.
        /// </summary>
        private DordeVel.UI.CommonControls.MiroVanGridView miroVanGridView1;
        private DordeVel.UI.CommonControls.OxButton shippingTaxDetailsButton;
        /// <summary>
        /// The suffix 2 on the columns that follow keeps them apart from the same-named fields
        /// declared earlier.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxRateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxRateDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn vATAmountDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn valnetiaIDDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sentToValnetiaDataGridViewTextBoxColumn2;
        /// <summary>
        /// The order source, web service and advanced tax fields declared after this page are
        /// labels, not text boxes.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage miscTabPage;
        private DordeVel.UI.CommonControls.OxLabel orderAvancedTaxLabel;
        private DordeVel.UI.CommonControls.OxLabel orderViaWSLabel;
        private DordeVel.UI.CommonControls.OxLabel orderSourceLabel;
        /// <summary>
        /// A repository item is a shared editor definition that grid columns refer to. It is not a
        /// control placed on the form by itself.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        /// <summary>
        /// colSourceOrderID and colSourceTypeID are the column fields named for order sources.
        /// orderSourceIDLabel has a stem close to the first of them but not the same.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel customerAccountLabel;
        private DordeVel.UI.CommonControls.OxLabel orderSourceIDLabel;
        private System.Windows.Forms.SplitContainer splitContainer4;
        /// <summary>
        /// The page label and the page combo box together make up the paging controls for the quote
        /// list.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel pageLabel;
        private DordeVel.UI.CommonControls.OxComboBox pagesComboBox;
        /// <summary>
        /// colItemDeliveryDate is declared away from the other line columns. A GridColumn belongs
        /// to whichever view's Columns collection holds it, so its field position says nothing
        /// about its grid.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colItemDeliveryDate;
        private DordeVel.UI.CommonControls.OxLabel userTypologyLabel;
        /// <summary>
        /// No col* field is named for NAFCodeTextBox or legalFormTextBox. Their captions are the
        /// numbered labels oxLabel27 and oxLabel28.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox NAFCodeTextBox;
        private DordeVel.UI.CommonControls.OxTextBox legalFormTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel27;
        private DordeVel.UI.CommonControls.OxLabel oxLabel28;
        /// <summary>
        /// The column fields closest in name are colShippingMethodName and
        /// shippingMethodNameDataGridViewTextBoxColumn. The box name drops the Name part.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox shippingMethodTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel14;
        /// <summary>
        /// CalcEdit exposes its Value as decimal, so the totals, rates and weight shown in these
        /// editors keep decimal precision instead of being parsed from text.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit shippingVATRateCalcEdit;
        private DevExpress.XtraEditors.CalcEdit shippingVATAmountCalcEdit;
        /// <summary>
        /// Decimal keeps base-ten fractions exact. For example, 0.1m plus 0.2m gives exactly 0.3m,
        /// whereas the same sum in double gives 0.30000000000000004, so sums and comparisons of
        /// these values avoid binary rounding error.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit totalTaxCalcEdit;
        private DevExpress.XtraEditors.CalcEdit discountAmountCalcEdit;
        private DevExpress.XtraEditors.CalcEdit discountRateCalcEdit;
        /// <summary>
        /// The three amountTaxes editors are separate objects, so setting one leaves the other two
        /// unchanged.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit amountTaxesVATExcCalcEdit;
        private DevExpress.XtraEditors.CalcEdit amountTaxesVATIncCalcEdit;
        private DevExpress.XtraEditors.CalcEdit amountTaxesVATAmountCalcEdit;
        private DevExpress.XtraEditors.CalcEdit subTotalCalcEdit;
        private DevExpress.XtraEditors.CalcEdit subtotalDiscountedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit shippingPriceVATExcludedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit shippingPriceVATIncludedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit totalCalcEdit;
        /// <summary>
        /// totalWeightCalcEdit matches colTotalWeight and totalWeightDataGridViewTextBoxColumn by
        /// name. colTotalWeight1 is a second weight column.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit totalWeightCalcEdit;
        private DordeVel.UI.CommonControls.OxLabel oxLabel12;
        private DordeVel.UI.CommonControls.OxCheckBox filterExportOrdersCheckBox;
        /// <summary>
        /// The payment fee columns come as a set of four: tax excluded, tax included, rate and VAT
        /// amount. No text box or CalcEdit field here is named for payment fees.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentFeesTaxExc;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentFeesTaxInc;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentFeesTaxRate;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentFeesVATAmount;
        /// <summary>
        /// These col* fields, declared after the editors, carry order-level names such as
        /// colFiscalCode and colShippingTitle. They share stems with box fields such as
        /// fiscalCodeTextBox and shippingTitleTextBox.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colExportDocumentID;
        private DevExpress.XtraGrid.Columns.GridColumn colFiscalCode;
        private DevExpress.XtraGrid.Columns.GridColumn colFollowUp;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingAddrLabel;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingStateName;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingUserAddressID;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceOrderID;
        private DevExpress.XtraGrid.Columns.GridColumn colSourceTypeID;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyISOCode;
        /// <summary>
        /// There are seven custom field columns, one for each custom*TxtBox field: four text, two
        /// numeric and one date.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colCustomFieldDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomFieldNumeric1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomFieldNumeric2;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomFieldText1;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomFieldText2;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomFieldText3;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomFieldText4;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingStateName;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingTitle;
        /// <summary>
        /// No column field is named for a customer code. Its caption is oxLabel31.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox customerCodeTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel31;
    }
}
