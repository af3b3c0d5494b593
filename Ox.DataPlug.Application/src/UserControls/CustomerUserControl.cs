/*
 * Declares the state of a customer editing control that derives from OxViewUserControl and is
 * marked ToolboxItem(true) so it can be placed from the designer toolbox. There are two groups of
 * fields. The first holds member state: a current user, a label string, an extra access-rights
 * grid and the user entity being shown. The second holds the designer controls: a search area, a
 * DevExpress user grid, and tab pages for main information, billing and shipping addresses,
 * additional data, categories, accounting, discount rules, custom fields, price per packaging and
 * access rights.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using DordeVel.UI;
using Ox.DataPlug.Application.DataSet.UserDataSetTableAdapters;
using Ox.DataPlug.Application.DataSet.ProductPakagingDataSetTableAdapters;
using Ox.DataPlug.Application.DataSet;
using DordeVel.UI.CommonControls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraEditors;

namespace Ox.DataPlug.Application.UserControls
{
	/// <summary>CustomerUserControl.</summary>
	[ToolboxItem(true)]
	public partial class CustomerUserControl : OxViewUserControl
	{

		#region Member fields
        
		/// <summary>
		/// Typed by the IDataPlugUser interface rather than a concrete class, so any implementation
		/// can be supplied. Like every reference field here, it is null until assigned.
		/// </summary>
		private IDataPlugUser _CurrentUser;
		/// <summary>
		/// Starts as an empty string rather than null, so members such as Length can be read before
		/// anything assigns it without throwing a NullReferenceException.
		/// </summary>
		private string refClientLbl = string.Empty;
		/// <summary>
		/// A WinForms DataGridView declared among the member fields rather than the designer
		/// fields, so the designer does not create it. It stays null until assigned and should be
		/// null-checked before use.
		/// </summary>
		private DataGridView _AccessRightDataGridView;

		/// <summary>
		/// Entity type from the Ox.WinApplicationServices.WinEntity namespace. It is null by
		/// default.
		/// </summary>
		private DataPlugUserEntity user;

		#endregion

		#region Designer fields

		/// <summary>
		/// In the standard WinForms designer pattern, non-visual components are added to this
		/// container so that disposing the control also disposes them.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// The numbered OxTextBox and OxLabel fields take their meaning from layout and bindings,
		/// not from their names. Check where each one sits before reusing or removing it.
		/// </summary>
		private OxTextBox oxTextBox2;
		private OxLabel oxLabel3;
		private OxTextBox oxTextBox12;
		private OxTextBox oxTextBox5;
		private OxLabel oxLabel4;
		private OxLabel oxLabel2;
		private OxLabel oxLabel12;
		private OxTextBox oxTextBox4;
		private OxTextBox oxTextBox13;
		private OxLabel oxLabel1;
		private OxTextBox oxTextBox14;
		private OxTextBox oxTextBox3;
		private OxLabel oxLabel13;
		private OxTextBox oxTextBox6;
		private OxLabel oxLabel5;
		private OxTextBox oxTextBox10;
		private OxLabel oxLabel9;
		private OxLabel oxLabel8;
		private OxTextBox oxTextBox9;
		private OxTextBox oxTextBox7;
		private OxLabel oxLabel10;
		private OxLabel oxLabel11;
		private OxLabel oxLabel6;
		private OxLabel oxLabel7;
		private OxTextBox oxTextBox8;
		private OxTextBox oxTextBox11;
		/// <summary>
		/// The first of four SplitContainer fields; splitContainer2 to splitContainer4 are declared
		/// further down.
		/// </summary>
		private SplitContainer splitContainer1;
		/// <summary>
		/// The field has the same name as its type UserDataSet. By the C# rule for this case, the
		/// identifier resolves to the field or to the type depending on how it is used, so a rename
		/// must change each use on purpose.
		/// </summary>
		private UserDataSet UserDataSet;
		/// <summary>
		/// Like the field above, this field shares its name with its table adapter type, so the
		/// same name-resolution rule applies.
		/// </summary>
		private UsersTableAdapter UsersTableAdapter;
		private ContextMenuStrip userContextMenuStrip;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private OxTextBox searchTextBox;
		/// <summary>
		/// Declared as a DevExpress GridControl, not a WinForms DataGridView, despite its name.
		/// Grid settings therefore go through DevExpress views such as GridView and CardView, not
		/// DataGridView properties.
		/// </summary>
		private GridControl userDataGridView;
		private BindingSource usersBindingSource;
		/// <summary>
		/// These DataGridViewTextBoxColumn fields are WinForms column types. The DevExpress
		/// GridColumn fields further down are a separate set with a different API.
		/// </summary>
		private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn firstNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn lastNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn BillingZipCode;
		private DataGridViewTextBoxColumn BillingCity;
		private DataGridViewTextBoxColumn BillingState;
		private DataGridViewTextBoxColumn BillingPhone;
		private DataGridViewTextBoxColumn BillingCellPhone;
		private DataGridViewTextBoxColumn BillingFax;
		private DataGridViewTextBoxColumn companyDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn accountsIDDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn createdDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn modifiedDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn SentToValnetia;
		/// <summary>
		/// XtraTabControl is the DevExpress tab control. Each XtraTabPage field below is one page,
		/// and the fields that follow a page declaration are the editors for that page.
		/// </summary>
		private XtraTabControl userTabControl;
		private XtraTabPage mainInformationTabPage;
		/// <summary>
		/// Declared as an OxTextBox, not a date picker, so the birth date is held as text in this
		/// control.
		/// </summary>
		private OxTextBox BirthDateDateTimePicker;
		private OxTextBox fiscalCodeTextBox;
		private OxTextBox titleTextBox;
		private OxTextBox externalIDTextBox;
		private OxTextBox valnetiaIDTextBox;
		private OxTextBox numberIntraCommunityVATTextBox;
		private OxTextBox companyTextBox;
		private OxTextBox emailTextBox;
		private OxTextBox lastNameTextBox;
		private OxTextBox firstNameTextBox;
		private OxCheckBox customerAccountCheckBox;
		private OxLabel dateofBirthLabel;
		private OxLabel fiscalCodeLabel;
		private OxLabel titleLabel;
		private OxLabel externalIDLabel;
		private OxLabel valnetiaIDLabel;
		private OxLabel numberIntraCommunityVATLabel;
		private OxLabel companyLabel;
		private OxLabel emailLabel;
		private OxLabel lastNameLabel;
		private OxLabel firstNameLabel;
		private XtraTabPage addressPage;
		/// <summary>
		/// The billing address has separate L1 and L2 boxes as well as Line1 to Line4 boxes;
		/// billingAddressL1TextBox is declared further down. These are distinct fields, so edit the
		/// one that is meant.
		/// </summary>
		private OxTextBox billingAddressL2TextBox;
		private OxTextBox billingAddressLine4TextBox;
		private OxTextBox billingAddressLine3TextBox;
		private OxTextBox billingAddressLine2TextBox;
		private OxTextBox billingAddressLine1TextBox;
		private OxTextBox stateTextBox;
		private OxTextBox faxTextBox;
		private OxTextBox countryISOCodeTextBox;
		private OxTextBox secondaryPhoneLabelTextBox;
		private OxTextBox postalCodeTextBox;
		private OxTextBox phoneTextBox;
		private OxTextBox cityTextBox;
		private OxTextBox billingAddressTextBox;
		private OxLabel billingAddressL2Label;
		/// <summary>
		/// In WinForms, RadioButtons that share a parent container are mutually exclusive. The
		/// formatted, lines and block buttons each form such a group for billing and for shipping,
		/// provided they sit in the same container.
		/// </summary>
		private RadioButton billingAddressFormattedRadioButton;
		private RadioButton billingAddressLinesRadioButton;
		private OxLabel billingAddressLine4Label;
		private OxLabel billingAddressLine3Label;
		private OxLabel billingAddressLine2Label;
		private OxLabel billingAddressLine1Label;
		private RadioButton billingAddressBlockRadioButton;
		private OxLabel stateLabel;
		private OxLabel countryLabel;
		private OxLabel faxLabel;
		private OxLabel postalCodeLabel;
		private OxLabel secondaryPhoneLabel;
		private OxLabel cityLabel;
		private OxLabel phoneLabel;
		private OxLabel addressLabel;
		private XtraTabPage shippingAddresstabPage;
		private SplitContainer splitContainer2;
		private OxLabel oxLabel22;
		/// <summary>
		/// Shipping repeats the billing pattern, with L1 and L2 boxes alongside Line1 and Line2
		/// boxes as separate fields.
		/// </summary>
		private OxTextBox shippingAddressL2TextBox;
		private OxTextBox shippingAddressL1TextBox;
		private OxTextBox shippingAddressLine2TextBox;
		private OxTextBox shippingAddressLine1TextBox;
		private OxLabel shippingAddressL2Label;
		private OxLabel shippingAddressL1Label;
		private OxLabel shippingAddressLine2Label;
		private OxLabel shippingAddressLine1Label;
		private XtraTabPage additionalTabPage;
		private OxLabel itemsDiscountPourcentageLabel;
		private OxLabel itemsDiscountLabel;
		private OxCheckBox subscribedToSMSMarketingCheckBox;
		private OxLabel oxLabel19;
		private OxTextBox commentsTextBox;
		private OxTextBox discountGridCodeTextBox;
		private OxTextBox salesRepTextBox;
		private OxTextBox languageTextBox;
		private OxLabel oxLabel17;
		private OxLabel discountGridCodeLabel;
		private OxLabel priceToUseLabel;
		private OxLabel globalDiscountPourcentageLabel;
		private OxLabel discountLabel;
		private OxLabel oxLabel16;
		private OxLabel languageLabel;
		private OxCheckBox newsletterRemoveCheckBox;
		private XtraTabPage categoriesTabPage;
		private OxTextBox category4TextBox;
		private OxTextBox category3TextBox;
		private OxTextBox category2TextBox;
		private OxTextBox category1TextBox;
		private OxLabel oxLabel15;
		private OxLabel categoty3Label;
		private OxLabel oxLabel14;
		private OxLabel category1Label;
		private XtraTabPage accountingTabPage;
		private OxTextBox accountNoTextBox;
		private OxLabel oxLabel18;
		private XtraTabPage discountRulesTabPage;
		/// <summary>
		/// A WinForms DataGridView whose column fields (Active through Error) are declared at the
		/// end of this list.
		/// </summary>
		private DataGridView discountRulesDataGridView;
		private OxLabel oxLabel25;
		private OxTextBox shippingTitleTextBox;
		private OxTextBox shippingCompanyTextBox;
		private OxTextBox shippingLastNameTextBox;
		private OxTextBox shippingFirstNameTextBox;
		private OxTextBox shippingPhoneTextBox;
		private OxTextBox shippingStateTextBox;
		private OxTextBox shippingCountryTextBox;
		private OxTextBox shippingCityTextBox;
		private OxTextBox shippingPostalCodeTextBox;
		private OxLabel oxLabel24;
		private OxLabel oxLabel21;
		private OxLabel oxLabel23;
		private OxLabel oxLabel20;
		private OxLabel shippingStateLabel;
		private OxLabel shippingPhoneLabel;
		private OxLabel shippingCountryLabel;
		private OxLabel shippingCityLabel;
		private OxLabel shippingPostalCodeLabel;
		/// <summary>
		/// A WinForms DataGridView whose column fields run from AddrLabel to AddressL4 below.
		/// </summary>
		private DataGridView userShippingAddressesdataGridView;
		private OxTextBox shippingAddressTextBox;
		private RadioButton shippingAddressFormattedRadioButton;
		private RadioButton shippingAddressLinesRadioButton;
		private RadioButton shippingAddressBlockRadioButton;
		private OxLabel shippingAddressLabel;
		private SplitContainer splitContainer3;
		/// <summary>
		/// Sits beside searchTextBox within the search area of the user list.
		/// </summary>
		private OxCheckBox filterTransfertUsersCheckBox;
		private GroupBox searchLabel;
		private Label lblFamilyName;
		private OxTextBox customerFamilyTextbox;
		private XtraTabPage customFieldsTabPage;
		private GroupControl groupControl2;
		private OxTextBox customTextField1TextBox;
		private OxTextBox customTextField2TextBox;
		private OxTextBox customTextField3TextBox;
		private OxTextBox customTextField4TextBox;
		private GroupControl groupControl1;
		private OxTextBox customNumericField1TextBox;
		private OxTextBox customNumericField2TextBox;
		private GroupControl groupControl3;
		private OxTextBox customDateField1TextBox;
		private OxTextBox customTextBlockField1TextBox;
		private GroupControl groupControl4;
		/// <summary>
		/// Column fields for the shipping-addresses grid.
		/// </summary>
		private DataGridViewTextBoxColumn AddrLabel;
		private DataGridViewTextBoxColumn AddressStreet;
		private DataGridViewTextBoxColumn AddressBuilding;
		private DataGridViewTextBoxColumn Address;
		private DataGridViewTextBoxColumn City;
		private DataGridViewTextBoxColumn State;
		private DataGridViewTextBoxColumn ZipCode;
		private DataGridViewTextBoxColumn CountryISOCode;
		private DataGridViewTextBoxColumn Phone;
		private DataGridViewTextBoxColumn Company;
		private DataGridViewTextBoxColumn FirstName;
		private DataGridViewTextBoxColumn LastName;
		private DataGridViewTextBoxColumn AddressFloor;
		private DataGridViewTextBoxColumn AddressOtherInfo;
		private DataGridViewTextBoxColumn AddressL1;
		private DataGridViewTextBoxColumn AddressL2;
		private DataGridViewTextBoxColumn AddressL3;
		private DataGridViewTextBoxColumn AddressL4;
		private XtraTabPage pricePerPackagingTabPage;
		/// <summary>
		/// Declared with the MiroVanGridView type. Its columns, together with the product packaging
		/// data set, table adapter and two binding sources, follow it.
		/// </summary>
		private MiroVanGridView userProductPackagingGridView;
		private BindingSource productPackagingBindingSource;
		private BindingSource productPakagingDataSetBindingSource;
		/// <summary>
		/// The type name keeps the ProductPakaging spelling of its namespace. References must use
		/// that spelling exactly.
		/// </summary>
		private ProductPakagingDataSet productPakagingDataSet;
		private ProductPackagingTableAdapter productPackagingTableAdapter;
		private DataGridViewTextBoxColumn itemSKUDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
		private DataGridViewCheckBoxColumn disableDiscountDataGridViewCheckBoxColumn;
		/// <summary>
		/// The access-rights page holds a Panel. _AccessRightDataGridView is a separate member
		/// field.
		/// </summary>
		private XtraTabPage accessRightsTabPage;
		private Panel accessRightpanel;
		private OxTextBox userGroupTextBox;
		private OxLabel oxLabel26;
		private OxLabel temporaryEmailLabel;
		/// <summary>
		/// The context menu has one item per user-list field plus delete and visible-columns items.
		/// Each item is a separate field to wire when a column is added.
		/// </summary>
		private ToolStripMenuItem emailToolStripMenuItem;
		private ToolStripMenuItem firstNameToolStripMenuItem;
		private ToolStripMenuItem lastNameToolStripMenuItem;
		private ToolStripMenuItem addressToolStripMenuItem;
		private ToolStripMenuItem postalCodeToolStripMenuItem;
		private ToolStripMenuItem cityToolStripMenuItem;
		private ToolStripMenuItem stateToolStripMenuItem;
		private ToolStripMenuItem phoneToolStripMenuItem;
		private ToolStripMenuItem secondaryPhoneToolStripMenuItem;
		private ToolStripMenuItem faxToolStripMenuItem;
		private ToolStripMenuItem companyToolStripMenuItem;
		private ToolStripMenuItem createdToolStripMenuItem;
		private ToolStripMenuItem modifiedToolStripMenuItem;
		private ToolStripMenuItem uploadedToolStripMenuItem;
		private ToolStripMenuItem visibleColumnsToolStripMenuItem;
		/// <summary>
		/// DevExpress CardView; together with gridView1 below, it is one of the two view fields
		/// declared for the user GridControl.
		/// </summary>
		private CardView cardView1;
		private GridColumn colEmail;
		private GridColumn colFirstName;
		private GridColumn colLastName;
		private GridColumn colBillingAddress;
		private GridColumn colBillingCity;
		private GridColumn colBillingState;
		private GridColumn colBillingZipCode;
		private GridColumn colBillingPhone;
		private GridColumn colBillingCellPhone;
		private GridColumn colCompany;
		private GridColumn colCreated;
		private GridColumn colModified;
		private GridColumn colSentToValnetia;
		private GridColumn colID;
		/// <summary>
		/// gridView1 and gridColumn1 to gridColumn14 carry generic names. Their captions and field
		/// bindings, not their names, tell which data each column shows.
		/// </summary>
		private GridView gridView1;
		private GridColumn gridColumn1;
		private GridColumn gridColumn2;
		private GridColumn gridColumn3;
		private GridColumn gridColumn4;
		private GridColumn gridColumn5;
		private GridColumn gridColumn6;
		private GridColumn gridColumn7;
		private GridColumn gridColumn8;
		private GridColumn gridColumn9;
		private GridColumn gridColumn10;
		private GridColumn gridColumn11;
		private GridColumn gridColumn12;
		private GridColumn gridColumn13;
		private GridColumn gridColumn14;
		private GridColumn colAccountsID;
		private GridColumn colBillingCountryISOCode;
		private GridColumn colBillingFax;
		private GridColumn colMPriceIdx;
		private GridColumn colValnetiaID;
		private GridColumn colPassword;
		private GridColumn colShippingAddress;
		private GridColumn colShippingCity;
		private GridColumn colShippingCompany;
		private GridColumn colShippingCountryISOCode;
		private GridColumn colShippingFirstName;
		private GridColumn colShippingLastName;
		private GridColumn colShippingPhone;
		private GridColumn colShippingState;
		private GridColumn colShippingZipCode;
		private GridColumn colVATNumber;
		private GridColumn colCategory1Name;
		private GridColumn colCategory3Name;
		private GridColumn colCategory2Name;
		private GridColumn colCategory4Name;
		private OxTextBox billingAddressL1TextBox;
		private OxLabel billingAddressL1Label;
		private SplitContainer splitContainer4;
		private OxLabel pageLabel;
		/// <summary>
		/// Paired with pageLabel, and placed in its own split container next to the grid.
		/// </summary>
		private OxComboBox pagesComboBox;
		private GridColumn colTaxClassName;
		private GridColumn colTaxClassID;
		private GridColumn colUserLanguage;
		private GridColumn colShippingTitle;
		private GridColumn colShippingStateName;
		private GridColumn colShippingAddressStreet;
		private GridColumn colShippingAddressOtherInfo;
		private GridColumn colSalesRepCode;
		private GridColumn colRewardPoints;
		private GridColumn colRemoveFromNewsLetter;
		private GridColumn colFiscalCode;
		private GridColumn colExternalID;
		private GridColumn colCustomerAccount;
		private GridColumn colCustomerFamily;
		private GridColumn colCustomFieldBlock1;
		private GridColumn colCustomFieldDate1;
		private GridColumn colCustomFieldFloat1;
		private GridColumn colCustomFieldFloat2;
		private GridColumn colCustomFieldText1;
		private GridColumn colCustomFieldText2;
		private GridColumn colCustomFieldText3;
		private GridColumn colCustomFieldText4;
		private GridColumn colDiscount;
		private GridColumn colDiscountCartItems;
		private GridColumn colDiscountGridCode;
		private GridColumn colComment;
		/// <summary>
		/// colBillingTitle and colBillingTitle1 are two separate column fields.
		/// </summary>
		private GridColumn colBillingTitle;
		private GridColumn colBillingTitle1;
		private GridColumn colBillingStateName;
		private GridColumn colBillingAddressStreet;
		private GridColumn colBillingAddressOtherInfo;
		private GridColumn colAppID;
		private GridColumn colSubscribeToSMSMarketing;
		private OxTextBox NAFCodeTextBox;
		private OxTextBox legalFormTextBox;
		private OxLabel oxLabel27;
		private OxLabel oxLabel28;
		private OxLabel userTypologyLabel;
		/// <summary>
		/// CalcEdit is the DevExpress numeric editor with a calculator drop-down. These four hold
		/// price to use, reward points, items discount and global discount as numbers rather than
		/// free text.
		/// </summary>
		private CalcEdit priceToUseCalcEdit;
		private CalcEdit rewardPointsCalcEdit;
		private CalcEdit itemsDiscountCalcEdit;
		private CalcEdit globalDiscountCalcEdit;
		private OxTextBox sourceTextBox;
		private OxLabel oxLabel29;
		private OxTextBox lastUpdatePerformedbyTextBox;
		private OxLabel lastUpdatePerformedbyLabel;
		/// <summary>
		/// Columns of the discount rules grid, from Active through Error.
		/// </summary>
		private DataGridViewCheckBoxColumn Active;
		private DataGridViewTextBoxColumn ItemSKU;
		private DataGridViewTextBoxColumn ProductCategory;
		private DataGridViewTextBoxColumn OriginalDiscount;
		private DataGridViewTextBoxColumn DateBegin;
		private DataGridViewTextBoxColumn DateEnd;
		private DataGridViewTextBoxColumn DiscountType;
		private DataGridViewTextBoxColumn DiscountValue;
		private DataGridViewTextBoxColumn GridDiscountType;
		/// <summary>
		/// DGridLowerStep0 to DGridLowerStep9 pair with DGridDiscountLS0 to DGridDiscountLS9,
		/// giving ten step/discount column pairs indexed 0 to 9. A new step needs both columns.
		/// </summary>
		private DataGridViewTextBoxColumn DGridLowerStep0;
		private DataGridViewTextBoxColumn DGridDiscountLS0;
		private DataGridViewTextBoxColumn DGridLowerStep1;
		private DataGridViewTextBoxColumn DGridDiscountLS1;
		private DataGridViewTextBoxColumn DGridLowerStep2;
		private DataGridViewTextBoxColumn DGridDiscountLS2;
		private DataGridViewTextBoxColumn DGridLowerStep3;
		private DataGridViewTextBoxColumn DGridDiscountLS3;
		private DataGridViewTextBoxColumn DGridLowerStep4;
		private DataGridViewTextBoxColumn DGridDiscountLS4;
		private DataGridViewTextBoxColumn DGridLowerStep5;
		private DataGridViewTextBoxColumn DGridDiscountLS5;
		private DataGridViewTextBoxColumn DGridLowerStep6;
		private DataGridViewTextBoxColumn DGridDiscountLS6;
		private DataGridViewTextBoxColumn DGridLowerStep7;
		private DataGridViewTextBoxColumn DGridDiscountLS7;
		private DataGridViewTextBoxColumn DGridLowerStep8;
		private DataGridViewTextBoxColumn DGridDiscountLS8;
		private DataGridViewTextBoxColumn DGridLowerStep9;
		private DataGridViewTextBoxColumn DGridDiscountLS9;
		private DataGridViewTextBoxColumn DiscountCoupon;
		private DataGridViewCheckBoxColumn StopProcessingDiscount;
		private DataGridViewCheckBoxColumn ShowStrikePrice;
		private DataGridViewTextBoxColumn NameDiscount;
		/// <summary>
		/// The Error column is the last field declared in the class.
		/// </summary>
		private DataGridViewTextBoxColumn Error;

		#endregion
	}
}
