/*
 * Declares the fields of a Windows Forms user control derived from DordeVel.UI.OxViewUserControl;
 * the ToolboxItem(true) attribute from System.ComponentModel lets the Visual Studio toolbox offer
 * it. Four typed datasets, each with a TableAdapter, sit beside five BindingSource fields, and
 * together they cover orders, order lines, order tax lines and an order progress-state log. The
 * grids are DevExpress GridControl instances, with three GridView fields and many GridColumn
 * fields, alongside three sets of standard DataGridView column objects. The remaining fields are
 * XtraTab pages, split containers, group boxes, labels, text boxes, CalcEdit number editors, check
 * boxes, buttons and two context menus. Only the two fields at the top, an IDataAccount and a
 * bool, are not controls, components or data objects.
 */
using System.ComponentModel;
using Ox.WinCRUDServices;

namespace Ox.DataPlug.Application.UserControls
{
    [ToolboxItem(true)]
    public partial class OrderUserControl
        :DordeVel.UI.OxViewUserControl
    {
        #region Private Fields

        /// <summary>
        /// Typed by the IDataAccount interface, which the Ox.WinCRUDServices using directive brings
        /// into scope; as a reference field with no initializer it is null until something assigns
        /// it.
        /// </summary>
        private IDataAccount _DataAccount;
        /// <summary>
        /// A bool field with no initializer, so it starts out false.
        /// </summary>
        private bool _ViewProgressStates;
        #endregion Private Fields

        /// <summary>
        /// Typed as System.ComponentModel.IContainer, the interface that groups components so they
        /// can be disposed together; it has no initializer, so it is null until assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// An XtraTabPage only appears once it is in an XtraTabControl's TabPages collection, such
        /// as the control held in orderDetailTabPage, and its controls show only while it is the
        /// selected page.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage shippingAddressPage;
        /// <summary>
        /// The numbered DataGridViewTextBoxColumn fields here are System.Windows.Forms column
        /// objects, which only a standard DataGridView can host, not the DevExpress GridControl
        /// fields declared below.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// These stock-related fields share the DataGridViewTextBoxColumn type, so each of their
        /// cells is shown and edited through a plain text box cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn itemSKUDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn category1NameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityInStockDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityReorderDataGridViewTextBoxColumn;
        /// <summary>
        /// A ToolStripMenuItem exposes a Click event, and it shows to the user only once it is in a
        /// menu's Items collection, for example orderContextMenuStrip's.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        /// <summary>
        /// A ContextMenuStrip pops up on right-click only for a control whose ContextMenuStrip
        /// property points to it, or when its Show method is called directly.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip orderContextMenuStrip;
        /// <summary>
        /// SplitContainer holds two panels, Panel1 and Panel2, with a movable splitter between
        /// them; splitContainer2, splitContainer3 and splitContainer4 are further instances of the
        /// same type.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Despite the TabPage in its name, this field is the XtraTabControl itself, the container
        /// for the XtraTabPage fields; its SelectedTabPage decides which page is visible.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl orderDetailTabPage;
        private DevExpress.XtraTab.XtraTabPage detailTabPage;
        private DevExpress.XtraTab.XtraTabPage mainInformationAddressPage;
        /// <summary>
        /// Despite the DataGridView in its name, this is a DevExpress GridControl; its columns
        /// belong to a view, such as a GridView, set as its MainView, so DataGridView column
        /// objects cannot be its columns.
        /// </summary>
        private DevExpress.XtraGrid.GridControl orderDataGridView;
        /// <summary>
        /// Also a DevExpress GridControl rather than a WinForms DataGridView, so it too takes
        /// GridColumn objects through a view, not DataGridViewTextBoxColumn fields.
        /// </summary>
        private DevExpress.XtraGrid.GridControl orderDetailDataGridView;
        /// <summary>
        /// A BindingSource sits between a data source and the controls bound to it; it tracks the
        /// current row through Position and Current and raises CurrentChanged when that row moves.
        /// </summary>
        private System.Windows.Forms.BindingSource ordersBindingSource;
        /// <summary>
        /// System.Data is not imported in this file, so the DataSet qualifier here is not
        /// System.Data.DataSet but the container of the typed OrderDataSet class and the
        /// OrderDataSetTableAdapters namespace used on the next line.
        /// </summary>
        private DataSet.OrderDataSet orderDataSet;
        /// <summary>
        /// The adapter type lives in OrderDataSetTableAdapters, the naming used for typed-dataset
        /// TableAdapters, which read database rows into a table of the matching dataset when that
        /// table is passed to them.
        /// </summary>
        private DataSet.OrderDataSetTableAdapters.OrdersTableAdapter ordersTableAdapter;
        /// <summary>
        /// A separate BindingSource with its own Position, so the current row here moves
        /// independently of ordersBindingSource unless the two are chained through DataSource and
        /// DataMember.
        /// </summary>
        private System.Windows.Forms.BindingSource ordersDetailBindingSource;
        /// <summary>
        /// Each typed dataset field is a distinct object, so rows loaded into one are not visible
        /// through another, even when both hold order data.
        /// </summary>
        private DataSet.OrderDetailDataSet orderDetailDataSet;
        /// <summary>
        /// An adapter fills only the table it is handed, so the order-detail rows end up in
        /// whichever dataset table is passed to it, for example one in orderDetailDataSet.
        /// </summary>
        private DataSet.OrderDetailDataSetTableAdapters.OrdersDetailTableAdapter ordersDetailTableAdapter;
        /// <summary>
        /// The export-document, VAT, company, e-mail and name fields that follow come as OxLabel
        /// and OxTextBox pairs; label and box are separate controls, so moving or renaming one
        /// leaves the other as it is.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel exportDocumentIDLabel;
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
        /// <summary>
        /// Another XtraTabPage; like every page, its contents are visible only while the tab
        /// control has it selected.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage billingAddressTabPage;
        /// <summary>
        /// The state, fax, country ISO code, phone, postal code and city fields are all OxTextBox
        /// controls, so each value they show is held as text, even when its source column is
        /// numeric.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox stateTextBox;
        private DordeVel.UI.CommonControls.OxTextBox faxTextBox;
        private DordeVel.UI.CommonControls.OxTextBox countryISOCodeTextBox;
        /// <summary>
        /// Despite the Label in its name, secondaryPhoneLabelTextBox is an OxTextBox;
        /// secondaryPhoneLabel, declared further down, is the OxLabel.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox secondaryPhoneLabelTextBox;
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
        /// The shipping-prefixed fields repeat the billing set with their own OxTextBox and OxLabel
        /// instances, so billing and shipping addresses can show different values at the same time.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox shippingStateTextBox;
        private DordeVel.UI.CommonControls.OxLabel shippingStateLabel;
        private DordeVel.UI.CommonControls.OxTextBox shippingPhoneTextBox;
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
        /// The numbered OxLabel fields, which run from oxLabel1 up to oxLabel34, carry no hint of
        /// their role in their names; each is best located through the text box field declared next
        /// to it.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel oxLabel1;
        private DordeVel.UI.CommonControls.OxLabel oxLabel2;
        private DordeVel.UI.CommonControls.OxTextBox shippingCompanyTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel3;
        /// <summary>
        /// The country name has its own box, separate from countryISOCodeTextBox, so a code and a
        /// name can both be shown for billing; shippingCountryNameTextBox does the same next to
        /// shippingCountryTextBox.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox billingCountryNameTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel5;
        private DordeVel.UI.CommonControls.OxTextBox shippingCountryNameTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel4;
        /// <summary>
        /// The total-related labels here are OxLabel fields; the numeric editors declared further
        /// down are DevExpress CalcEdit controls, which hold a decimal Value rather than text.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage totalTabPage;
        private DordeVel.UI.CommonControls.OxLabel subtotalDiscountedLabel;
        private DordeVel.UI.CommonControls.OxLabel oxLabel6;
        private DordeVel.UI.CommonControls.OxLabel discountLabel;
        private DordeVel.UI.CommonControls.OxLabel subtotalLabel;
        private DordeVel.UI.CommonControls.OxLabel oxLabel9;
        private DordeVel.UI.CommonControls.OxLabel shippingPriceLabel;
        private DordeVel.UI.CommonControls.OxLabel oxLabel10;
        private DevExpress.XtraTab.XtraTabPage instructionsTabPage;
        /// <summary>
        /// oxGroupBox1 and instructionsGroupBox are OxGroupBox frames, declared just before the
        /// shippingInfoTextBox and instructionsTextBox fields.
        /// </summary>
        private DordeVel.UI.CommonControls.OxGroupBox oxGroupBox1;
        private DordeVel.UI.CommonControls.OxTextBox shippingInfoTextBox;
        private DordeVel.UI.CommonControls.OxGroupBox instructionsGroupBox;
        private DordeVel.UI.CommonControls.OxTextBox instructionsTextBox;
        private DordeVel.UI.CommonControls.OxTextBox cartCouponTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel13;
        private DordeVel.UI.CommonControls.OxTextBox paymentNameTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel11;
        /// <summary>
        /// The third BindingSource, declared together with the OrderTaxDetailDataSet and its
        /// OrdersTaxDetailTableAdapter, the same source, dataset and adapter trio as for orders and
        /// order lines.
        /// </summary>
        private System.Windows.Forms.BindingSource ordersTaxDetailBindingSource;
        private DataSet.OrderTaxDetailDataSet orderTaxDetailDataSet;
        private DataSet.OrderTaxDetailDataSetTableAdapters.OrdersTaxDetailTableAdapter ordersTaxDetailTableAdapter;
        private DordeVel.UI.CommonControls.OxLabel oxLabel7;
        private DordeVel.UI.CommonControls.OxLabel oxLabel8;
        private DordeVel.UI.CommonControls.OxLabel shippingTaxRateLabel;
        /// <summary>
        /// The only address-line text box fields in this class are L1 and L2, for both billing and
        /// shipping; L3 and L4 appear only among the grid column fields.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox billingAddressL2TextBox;
        private DordeVel.UI.CommonControls.OxLabel billingAddressL2Label;
        private DordeVel.UI.CommonControls.OxTextBox billingAddressL1TextBox;
        private DordeVel.UI.CommonControls.OxLabel billingAddressFlootLabel;
        private DordeVel.UI.CommonControls.OxTextBox shippingAddressL2TextBox;
        private DordeVel.UI.CommonControls.OxLabel shippingAddressL2Label;
        private DordeVel.UI.CommonControls.OxTextBox shippingAddressL1TextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel18;
        private DordeVel.UI.CommonControls.OxTextBox titleTextBox;
        private DordeVel.UI.CommonControls.OxLabel TitleLabel;
        private DordeVel.UI.CommonControls.OxTextBox exportDocumentIDTextBox;
        private DordeVel.UI.CommonControls.OxTextBox fiscalCodeTextBox;
        private DordeVel.UI.CommonControls.OxLabel fiscalCodeLabel;
        private DordeVel.UI.CommonControls.OxTextBox shippingTitleTextBox;
        private DordeVel.UI.CommonControls.OxLabel shippingTitleLabel;
        /// <summary>
        /// invoiceDateTextBox and deliveryDateTextBox are OxTextBox fields, so these dates are
        /// shown as text rather than through a date editor such as repositoryItemDateEdit1.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox invoiceNoTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel16;
        private DordeVel.UI.CommonControls.OxTextBox invoiceDateTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel15;
        private DordeVel.UI.CommonControls.OxTextBox pointOfSaleTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel19;
        private DordeVel.UI.CommonControls.OxTextBox deliveryDateTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel17;
        private DordeVel.UI.CommonControls.OxTextBox currencyTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel20;
        /// <summary>
        /// This long run of DataGridViewTextBoxColumn fields covers IDs, billing and shipping
        /// addresses, payment, tax and totals, the same kinds of values as the col-prefixed
        /// GridColumn fields below, but as standard DataGridView column objects.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn valnetiaIDDataGridViewTextBoxColumn;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn pMProcessorCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn specialInstructionsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingTaxRateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn salesRepCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn languageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn remoteIPAddrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentStatusCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymentStatusLastModifiedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippingVATAmountDataGridViewTextBoxColumn;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn sentToValnetiaDataGridViewTextBoxColumn;
        /// <summary>
        /// ExportDate breaks the camelCase pattern of its neighbours, like ProgressStateCode, Date
        /// and Publish below, but it is the same kind of DataGridView column object.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ExportDate;
        /// <summary>
        /// ProgressStatesHistoryTabPage is declared next to a third GridControl and the
        /// progress-state-log BindingSource, dataset and adapter.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage ProgressStatesHistoryTabPage;
        /// <summary>
        /// The third DevExpress GridControl, again named DataGridView although it is not one.
        /// </summary>
        private DevExpress.XtraGrid.GridControl orderProgressStateLogDataGridView;
        /// <summary>
        /// This BindingSource, orderProgressStateLogDataSet and orderProgressStateLogTableAdapter
        /// form the fourth source, dataset and adapter group; ordersDetailTableAdapterBindingSource
        /// is declared between them.
        /// </summary>
        private System.Windows.Forms.BindingSource orderProgressStateLogBindingSource;
        private DataSet.OrderProgressStateLogDataSet orderProgressStateLogDataSet;
        /// <summary>
        /// Despite TableAdapter in its name, this field is a BindingSource; a BindingSource accepts
        /// any object or list as its DataSource, but it is a separate object from
        /// ordersDetailTableAdapter.
        /// </summary>
        private System.Windows.Forms.BindingSource ordersDetailTableAdapterBindingSource;
        private DataSet.OrderProgressStateLogDataSetTableAdapters.OrderProgressStateLogTableAdapter orderProgressStateLogTableAdapter;
        /// <summary>
        /// The current document type, status, number and transformation date each have their own
        /// OxTextBox and OxLabel field, so each value sits in its own box.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox currentDocumentTypeTextBox;
        private DordeVel.UI.CommonControls.OxLabel exportDocumentTypeLabel;
        private DordeVel.UI.CommonControls.OxTextBox currentDocumentStatusTextBox;
        private DordeVel.UI.CommonControls.OxLabel currentDocumentStatusLabel;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Despite its name, searchLabel is a System.Windows.Forms.GroupBox, a framed container
        /// with a caption in its Text property, not a label.
        /// </summary>
        private System.Windows.Forms.GroupBox searchLabel;
        /// <summary>
        /// A WinForms TextBox raises TextChanged on every keystroke, so a handler attached there
        /// runs once per character typed.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox searchTextBox;
        /// <summary>
        /// Seven custom field boxes follow this page, four text, one date and two numeric, every
        /// one an OxTextBox, so even the date and numeric values are held as text.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage CustomFieldsTabPage;
        private DordeVel.UI.CommonControls.OxTextBox customNumericField2TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customNumericField1TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customDateField1TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customTextField4TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customTextField3TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customTextField2TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox customTextField1TxtBox;
        private DordeVel.UI.CommonControls.OxTextBox salesRepresentativeTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel21;
        private DordeVel.UI.CommonControls.OxTextBox currentDocumentTextBox;
        private DordeVel.UI.CommonControls.OxLabel currentDocumentLabel;
        private DordeVel.UI.CommonControls.OxTextBox exportDocumentTransformationDateTextBox;
        private DordeVel.UI.CommonControls.OxLabel exportDocumentTransformationDateLabel;
        /// <summary>
        /// Publish, SendEmail, UpdateOrder and LockOrder are DataGridViewCheckBoxColumn objects,
        /// which show a bool value as a tick box, and AttachedFileName is a DataGridViewLinkColumn,
        /// whose cell text appears as a link that raises the grid's CellContentClick when clicked.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ProgressStateCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Publish;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SendEmail;
        private System.Windows.Forms.DataGridViewCheckBoxColumn UpdateOrder;
        private System.Windows.Forms.DataGridViewCheckBoxColumn LockOrder;
        private System.Windows.Forms.DataGridViewLinkColumn AttachedFileName;
        /// <summary>
        /// ReplaceFieldName and ReplaceFieldValue come in five numbered pairs, 1 to 5; the
        /// col-prefixed GridColumn fields further down have the same five pairs.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldValue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldName3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldValue3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldName4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldValue4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldName5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceFieldValue5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Uploaded;
        /// <summary>
        /// groupControl3, groupControl1 and groupControl2 are DevExpress GroupControl panels with
        /// captions; neither their names nor their declaration order tells which controls each
        /// holds.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// paymentFeesTaxLabel and paymentFeesLabel are OxLabel fields; the CalcEdit fields named
        /// paymentFees, declared later, are separate editors.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel paymentFeesTaxLabel;
        private DordeVel.UI.CommonControls.OxLabel oxLabel24;
        private DordeVel.UI.CommonControls.OxLabel paymentFeesLabel;
        /// <summary>
        /// filterExportOrdersCheckBox, filterTransfertOrdersCheckBox and filterIncompleteSyncEBP
        /// are three independent check boxes, so their states can combine in 2 × 2 × 2 = 8 on/off
        /// mixes.
        /// </summary>
        private DordeVel.UI.CommonControls.OxCheckBox filterExportOrdersCheckBox;
        /// <summary>
        /// A second ContextMenuStrip besides orderContextMenuStrip; a control shows at most one of
        /// them, the one named by its ContextMenuStrip property.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DordeVel.UI.CommonControls.OxCheckBox cashOnDeliveryCheckBox;
        /// <summary>
        /// A FlowLayoutPanel lays out its children one after another in the order of its Controls
        /// collection and wraps them when WrapContents is true, so the order in which controls are
        /// added decides where they appear.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpAdditionnalFilter;
        private DordeVel.UI.CommonControls.OxCheckBox filterTransfertOrdersCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox filterIncompleteSyncEBP;
        /// <summary>
        /// A field name can occur only once in a class, so these order-line columns, such as item
        /// SKU, quantity, prices and attributes, carry a 1 suffix wherever an order-level column
        /// above already uses the plain name, as with iDDataGridViewTextBoxColumn.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountsIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn valnetiaIDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sentToValnetiaDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemOxIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemSKUDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemSKUOriginalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        /// <summary>
        /// PackagingQty and PackagingName break the camelCase pattern of the fields around them,
        /// but they are the same DataGridViewTextBoxColumn type.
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
        /// Free is a DataGridViewCheckBoxColumn, so its cells show a tick box for a bool value
        /// rather than text.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Free;
        /// <summary>
        /// gridView1 is a DevExpress GridView, the view type a GridControl displays through
        /// MainView or its LevelTree; a GridColumn in such a view shows only when its VisibleIndex
        /// is 0 or greater.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// From colValnetiaID onward these GridColumn fields cover order-level values; a GridColumn
        /// belongs to the one view whose Columns collection holds it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaID;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEMail;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingCompany;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingLastName;
        private DevExpress.XtraGrid.Columns.GridColumn colNetAmountDue;
        private DevExpress.XtraGrid.Columns.GridColumn colExportDate;
        private DevExpress.XtraGrid.Columns.GridColumn colUserID;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountsID;
        private DevExpress.XtraGrid.Columns.GridColumn colBillingAddress;
        /// <summary>
        /// Building, floor, other-info and street values exist as GridColumn fields for both
        /// billing and shipping, with no text box fields of matching names in this class.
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
        private DevExpress.XtraGrid.Columns.GridColumn colShippingVATAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colShippingZipCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotalGrossLines;
        private DevExpress.XtraGrid.Columns.GridColumn colShppingVATAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecialInstructions;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotalNetLines;
        private DevExpress.XtraGrid.Columns.GridColumn colSubTotalVAT;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalWeight;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalWeight1;
        private DevExpress.XtraGrid.Columns.GridColumn colVatIncluded;
        private DordeVel.UI.CommonControls.OxTextBox checkNumberTextBox;
        private DordeVel.UI.CommonControls.OxLabel checkNumberLabel;
        private DordeVel.UI.CommonControls.OxLabel oxLabel22;
        private DordeVel.UI.CommonControls.OxLabel oxLabel25;
        /// <summary>
        /// The VAT-excluded, VAT-included and VAT-amount labels have CalcEdit fields with the same
        /// stems declared later, amountTaxesVATExcCalcEdit and the others, which are separate
        /// controls from these labels.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel amountTaxesVATAmountLabel;
        private DordeVel.UI.CommonControls.OxLabel amountTaxesVATIncLabel;
        private DordeVel.UI.CommonControls.OxLabel amountTaxesVATExcLabel;
        private System.Windows.Forms.SplitContainer splitContainer3;
        /// <summary>
        /// taxDetailButton and packDetailButton are OxButton fields; what a button does comes from
        /// whatever is attached to its Click event.
        /// </summary>
        private DordeVel.UI.CommonControls.OxButton taxDetailButton;
        private DordeVel.UI.CommonControls.OxButton packDetailButton;
        /// <summary>
        /// gridView2 starts the second set of GridColumn fields, many with a 1 suffix, such as
        /// colID1, colAccountsID1 and colValnetiaID1, because their plain names already belong to
        /// the order-level columns above.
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
        /// <summary>
        /// Tax rate, discount rate, net price, net amount and VAT amount for a line each have their
        /// own GridColumn, so each value is shown in its own column.
        /// </summary>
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
        /// colPdtOptID is followed by three numbered option name and value pairs, 1 to 3, whereas
        /// the ReplaceField pairs elsewhere go up to 5.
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
        private DevExpress.XtraGrid.Columns.GridColumn colAmountTaxList;
        private DevExpress.XtraGrid.Columns.GridColumn colTaxFormula;
        /// <summary>
        /// This is the product's own MiroVanGridView, a different type from the XtraGrid GridControl
        /// fields above.
        /// </summary>
        private DordeVel.UI.CommonControls.MiroVanGridView miroVanGridView1;
        /// <summary>
        /// paymentFeesTaxDetailsButton and shippingTaxDetailsButton are OxButton fields separate
        /// from taxDetailButton, each with its own Click event.
        /// </summary>
        private DordeVel.UI.CommonControls.OxButton paymentFeesTaxDetailsButton;
        private DordeVel.UI.CommonControls.OxButton shippingTaxDetailsButton;
        /// <summary>
        /// TaxRateName and the 2-suffixed fields form a third set of DataGridView column objects;
        /// the 2 suffix keeps them apart from the plain and 1-suffixed names already declared.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxRateName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxRateDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn vATAmountDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn valnetiaIDDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sentToValnetiaDataGridViewTextBoxColumn2;
        private DevExpress.XtraTab.XtraTabPage miscTabPage;
        /// <summary>
        /// orderAvancedTaxLabel, orderShippedLabel, orderViaWSLabel and orderSourceLabel are
        /// OxLabel fields with no text box field of matching name in this class.
        /// </summary>
        private DordeVel.UI.CommonControls.OxLabel orderAvancedTaxLabel;
        private DordeVel.UI.CommonControls.OxLabel orderShippedLabel;
        private DordeVel.UI.CommonControls.OxLabel orderViaWSLabel;
        private DordeVel.UI.CommonControls.OxLabel orderSourceLabel;
        /// <summary>
        /// A RepositoryItemDateEdit is a DevExpress in-place editor that does nothing until it is
        /// set as a GridColumn's ColumnEdit or placed in a GridControl's RepositoryItems; cells of
        /// such a column are then edited through a date picker.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DordeVel.UI.CommonControls.OxLabel customerAccountLabel;
        private DordeVel.UI.CommonControls.OxLabel orderSourceIDLabel;
        /// <summary>
        /// splitContainer4 is declared just ahead of pageLabel and pagesComboBox.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer4;
        private DordeVel.UI.CommonControls.OxLabel pageLabel;
        private DordeVel.UI.CommonControls.OxComboBox pagesComboBox;
        /// <summary>
        /// colItemDeliveryDate is a line-level GridColumn separate from deliveryDateTextBox, so a
        /// line's delivery date and the order-level date are shown in two places.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colItemDeliveryDate;
        private DordeVel.UI.CommonControls.OxLabel userTypologyLabel;
        private DordeVel.UI.CommonControls.OxTextBox NAFCodeTextBox;
        private DordeVel.UI.CommonControls.OxTextBox legalFormTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel27;
        private DordeVel.UI.CommonControls.OxLabel oxLabel28;
        private DordeVel.UI.CommonControls.OxTextBox shippingMethodTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel14;
        /// <summary>
        /// Twenty CalcEdit fields follow; a CalcEdit keeps its number in a decimal Value and offers
        /// a pop-up calculator, so amounts such as totalCalcEdit are numbers rather than the text
        /// held by the OxTextBox fields.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit paymentFeesVATIncludedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit shippingVATRateCalcEdit;
        private DevExpress.XtraEditors.CalcEdit paymentFeesVATRateCalcEdit;
        private DevExpress.XtraEditors.CalcEdit loyaltyPointsUsedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit loyaltyPointsEarnedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit paymentFeesVATAmountCalcEdit;
        private DevExpress.XtraEditors.CalcEdit shippingVATAmountCalcEdit;
        private DevExpress.XtraEditors.CalcEdit totalTaxCalcEdit;
        private DevExpress.XtraEditors.CalcEdit discountAmountCalcEdit;
        /// <summary>
        /// discountRateCalcEdit and discountAmountCalcEdit are separate editors, so a rate and an
        /// amount each have their own field, and neither field derives its value from the other.
        /// </summary>
        private DevExpress.XtraEditors.CalcEdit discountRateCalcEdit;
        private DevExpress.XtraEditors.CalcEdit amountTaxesVATExcCalcEdit;
        private DevExpress.XtraEditors.CalcEdit amountTaxesVATIncCalcEdit;
        private DevExpress.XtraEditors.CalcEdit amountTaxesVATAmountCalcEdit;
        private DevExpress.XtraEditors.CalcEdit subTotalCalcEdit;
        private DevExpress.XtraEditors.CalcEdit subtotalDiscountedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit shippingPriceVATExcludedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit shippingPriceVATIncludedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit totalCalcEdit;
        private DevExpress.XtraEditors.CalcEdit paymentFeesVATExcludedCalcEdit;
        private DevExpress.XtraEditors.CalcEdit totalWeightCalcEdit;
        private DordeVel.UI.CommonControls.OxLabel oxLabel12;
        /// <summary>
        /// xtraTabPage1 has a generic name; the tracking number, return tracking number,
        /// transporter name and tracking URL fields are declared right after it.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DordeVel.UI.CommonControls.OxTextBox trackingNumberTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel23;
        private DordeVel.UI.CommonControls.OxTextBox trackingNumberReturnTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel30;
        private DordeVel.UI.CommonControls.OxTextBox transporterNameTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel29;
        private DordeVel.UI.CommonControls.OxLabel oxLabel26;
        /// <summary>
        /// A DevExpress HyperLinkEdit shows its text as a link and raises OpenLink when the user
        /// clicks it.
        /// </summary>
        private DevExpress.XtraEditors.HyperLinkEdit trackingURLHyperLinkEdit;
        private DordeVel.UI.CommonControls.OxTextBox customerCodeTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel31;
        /// <summary>
        /// gridView3 starts the third set of GridColumn fields, whose 1- and 2-suffixed names, such
        /// as colID2, colProgressStateID1 and colRulesOrder1, avoid clashes with the order and line
        /// columns above.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colID2;
        private DevExpress.XtraGrid.Columns.GridColumn colAccountsID2;
        private DevExpress.XtraGrid.Columns.GridColumn colProgressStateID1;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colProgressStateCode;
        /// <summary>
        /// Of these flag columns only colSendSMS has no same-named DataGridView column field;
        /// Publish, SendEmail, UpdateOrder and LockOrder each have one.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colPublish;
        private DevExpress.XtraGrid.Columns.GridColumn colSendEmail;
        private DevExpress.XtraGrid.Columns.GridColumn colSendSMS;
        private DevExpress.XtraGrid.Columns.GridColumn colUpdateOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldName1;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldValue1;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldName2;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldValue2;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldName3;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldValue3;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldName4;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldValue4;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldName5;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceFieldValue5;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colRulesOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colAttachedFileName;
        private DevExpress.XtraGrid.Columns.GridColumn colCreated2;
        private DevExpress.XtraGrid.Columns.GridColumn colModified2;
        private DevExpress.XtraGrid.Columns.GridColumn colSentToValnetia2;
        private DevExpress.XtraGrid.Columns.GridColumn colValnetiaID2;
        private DevExpress.XtraGrid.Columns.GridColumn colAppID;
        private DevExpress.XtraGrid.Columns.GridColumn colLockOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderProgressStatesLogID;
        private DevExpress.XtraGrid.Columns.GridColumn colRulesOrder1;
        private DordeVel.UI.CommonControls.OxTextBox commentTextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel32;
        /// <summary>
        /// RepositoryItemHyperLinkEdit is the in-grid form of HyperLinkEdit; like
        /// repositoryItemDateEdit1, it affects only the cells of a column whose ColumnEdit is set
        /// to it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
        /// <summary>
        /// giftCheckBox and giftTextBox are separate fields with oxGroupBox2 declared between them,
        /// so the check box state and the text are kept apart.
        /// </summary>
        private DordeVel.UI.CommonControls.OxCheckBox giftCheckBox;
        private DordeVel.UI.CommonControls.OxGroupBox oxGroupBox2;
        private DordeVel.UI.CommonControls.OxTextBox giftTextBox;
        /// <summary>
        /// shippingParam1TextBox and shippingParam2TextBox sit alongside the colShippingParam1 and
        /// colShippingParam2 grid columns, so these values can show both in a box and in a column.
        /// </summary>
        private DordeVel.UI.CommonControls.OxTextBox shippingParam2TextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel34;
        private DordeVel.UI.CommonControls.OxTextBox shippingParam1TextBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel33;
        private DordeVel.UI.CommonControls.OxLabel orderViaChannelPilotSolutionsLabel;
        /// <summary>
        /// Height, length, width and weight each have their own GridColumn, separate from
        /// totalWeightCalcEdit and the colTotalWeight columns at order level.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDimensionHeight;
        private DevExpress.XtraGrid.Columns.GridColumn colDimensionLength;
        private DevExpress.XtraGrid.Columns.GridColumn colDimensionWidth;
        private DevExpress.XtraGrid.Columns.GridColumn colWeight;
    }
}
