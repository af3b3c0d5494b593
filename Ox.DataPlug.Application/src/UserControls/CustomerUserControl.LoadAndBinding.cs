/*
 * Loads the customer rows of the signed-in account into the control's user dataset, binds the
 * customer detail editors to a DataPlugUserEntity, and releases the control's tables and grids
 * when it is disposed. The constructor fixes the page size, fills the discount-rule query template
 * with localized labels, and attaches three empty DataTables to their grids. The Load handler then
 * fills the Users table. When a local database holds more users than one page, it loads only the
 * first page and fills a page selector. Otherwise it loads every user of the account.
 * OnBindindControls runs once an entity exists and links each editor to a property path of the
 * binding source.
 */
using System;
using System.Collections.Generic;
using System.Data;
#region Valnetia

using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Data;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices.Helpers;
using DordeVel;
using System.Text.RegularExpressions;
using DordeVel.UI;
#endregion

namespace Ox.DataPlug.Application.UserControls
{
    /// <summary>
    /// The customer user control.
    /// </summary>
    public partial class CustomerUserControl : OxViewUserControl
    {
        /// <summary>
        /// Public flag that the Load handler copies to the context menu's Enabled state, so it must
        /// be set before the control loads to have any effect.
        /// </summary>
        public bool _EnableContextMenu = true;

        /// <summary>
        /// Unpaged query for every user row of the account; the Load handler supplies the value as
        /// the AccountIDParameter parameter.
        /// </summary>
        private string cst_Req = @"SELECT * FROM Users WHERE (AccountsID = @AccountIDParameter)";
        /// <summary>
        /// Paged variant: {0} is the row offset and {1} the row count, filled by STRUtils.Format.
        /// OFFSET/FETCH needs the ORDER BY, and ordering by ID keeps pages stable. With the default
        /// page size, the first page becomes "offset 0 rows fetch next 50000 rows only".
        /// </summary>
        private string cst_ReqPaginated = @"SELECT * FROM Users WHERE (AccountsID = @AccountIDParameter) order by ID offset {0} rows fetch next {1} rows only";
        private string cst_Req_UserShippingAddresses = @"SELECT ID, UserID, AccountsID, AddrLabel, Title, Address, City, State, ZipCode, CountryISOCode, Phone, Company,
						FirstName, LastName, AddressFloor, AddressBuilding, AddressStreet, AddressOtherInfo, AddressL1, AddressL2, AddressL3, AddressL4, ToDelete
						FROM  UsersAddresses
						WHERE (AccountsID = @AccountID) AND (UserID = @UserID)";
        /// <summary>
        /// Template with six placeholders that the constructor fills once. {0}–{3} label
        /// GridDiscountType values 0 to 3, and {4}–{5} label DiscountType values 0 and 1. Any other
        /// value yields an empty string. The LEFT OUTER JOIN keeps rules that point to no product,
        /// with ItemSKU left null for them.
        /// </summary>
        private string cst_Req_DiscountRules = @"SELECT DISCOUNTRULES.*, CASE GridDiscountType WHEN 0 then '{0}' WHEN 1 THEN '{1}' WHEN 2 THEN '{2}' WHEN 3 THEN '{3}' ELSE '' END as GridDiscountTypeString 
,CASE DiscountType WHEN 0 then '{4}' WHEN 1 THEN '{5}' ELSE '' END as DiscountTypeString, ItemSKU, StopProcessingDiscount, ShowStrikePrice
FROM DISCOUNTRULES LEFT OUTER JOIN Products ON Products.ID = DISCOUNTRULES.ProductId WHERE (DISCOUNTRULES.AccountsID = @AccountID) AND (DISCOUNTRULES.USERID = @UserID)";
        /// <summary>
        /// Packaging rows of one user within the account, parameterized like the address query.
        /// </summary>
        private string cst_Req_ProductPackaging = @"SELECT * FROM ProductPackaging WHERE AccountsID = @AccountID AND USERID = @UserID";

        /// <summary>
        /// Rows per page, and also the threshold above which a local database switches to paged
        /// loading. The constructor can replace it in tech mode.
        /// </summary>
        private int _ItemsPerPage = 50000;

        /// <summary>
        /// Created with the control and assigned as the discount-rule grid's DataSource, so filling
        /// this same instance updates the grid. Freed in ExpliciteDipose.
        /// </summary>
        private DataTable _discountRulesDataTable = new DataTable();
        /// <summary>
        /// Bound to the shipping address grid in the constructor; replacing the instance instead of
        /// filling it would detach the grid.
        /// </summary>
        private DataTable _userShippingAddressesDataTable = new DataTable();
        /// <summary>
        /// Bound to the product packaging grid in the constructor and freed on disposal.
        /// </summary>
        private DataTable _ProductPackagingDataTable = new DataTable();
        /// <summary>
        /// Not bound to a grid here, but released together with the other tables in
        /// ExpliciteDipose.
        /// </summary>
        private DataTable _AccessRightsDataTable = new DataTable();
        /// <summary>
        /// The _ Regex
        /// </summary>
        private Regex _Regex = new Regex(@"\[([^]]+)\]");

        #region Nom de l'item associé au composant graphique
        /// <summary>
        /// Grid filter columns, each built with the same field name twice. ID and ValnetiaID are
        /// numeric filters whose comparison kind comes from TypeNombreFiltreCol; all the others are
        /// string filters on user columns.
        /// </summary>
        private NombreFiltreCol l_ItemId = new NombreFiltreCol("ID", "ID", TypeNombreFiltreCol.Egal);
        private StringFiltreCol l_Email = new StringFiltreCol("Email", "Email");
        private StringFiltreCol l_FirstName = new StringFiltreCol("FirstName", "FirstName");
        private StringFiltreCol l_LastName = new StringFiltreCol("LastName", "LastName");
        private StringFiltreCol l_Address = new StringFiltreCol("BillingAddress", "BillingAddress");
        private StringFiltreCol l_ZipCode = new StringFiltreCol("BillingZipCode", "BillingZipCode");
        private StringFiltreCol l_City = new StringFiltreCol("BillingCity", "BillingCity");
        private StringFiltreCol l_Phone = new StringFiltreCol("BillingPhone", "BillingPhone");
        private StringFiltreCol l_CellPhone = new StringFiltreCol("BillingCellPhone", "BillingCellPhone");
        private StringFiltreCol l_Fax = new StringFiltreCol("BillingFax", "BillingFax");
        private StringFiltreCol l_Company = new StringFiltreCol("Company", "Company");

        /// <summary>
        /// Numeric filter on ValnetiaID that uses a different TypeNombreFiltreCol comparison kind
        /// from the ID filter.
        /// </summary>
        private NombreFiltreCol l_OxID = new NombreFiltreCol("ValnetiaID", "ValnetiaID", TypeNombreFiltreCol.SupEgal);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerUserControl"/> class.
        /// </summary>
        public CustomerUserControl()
        {
            // The override applies only in tech mode and only when the helper returns a non-zero
            // value. A zero page size would make the page count in the Load handler divide by
            // zero.
            if (DataApplicationHelper.IsTechMode() && DataApplicationHelper.GetItemsPerPage() != 0)
            {
                this._ItemsPerPage = DataApplicationHelper.GetItemsPerPage();
            }
            // Must run before any control is touched below, since the designer-generated fields
            // are created here.
            this.InitializeComponent();

            // The designer also instantiates the control, so service calls, query formatting and
            // grid binding are skipped in design mode.
            if (!this.DesignMode)
            {
                // Gestion des droits d'accès du web-service
                InnerCatalogRightAccessHelper.GetValnetiaAccessRights(InnerServicesHelper.Identity, true);

                // Traduction libellés
                this.refClientLbl = this.externalIDLabel.Text;
                // Fills the template in place with the localized labels. Each single quote is
                // doubled so a label stays a valid SQL literal inside the quotes, for example
                // l'article becomes 'l''article'. After this assignment the field holds no
                // placeholders any more.
                cst_Req_DiscountRules = string.Format(cst_Req_DiscountRules, SR.GridDiscountType0.Replace("'", "''"),
                    SR.GridDiscountType1.Replace("'", "''"), SR.GridDiscountType2.Replace("'", "''"), SR.GridDiscountType3.Replace("'", "''"), SR.DiscountType0.Replace("'", "''"),
                    SR.DiscountType1.Replace("'", "''"));

                // Associer les sources de DataSource
                this.discountRulesDataGridView.AutoGenerateColumns = false;
                // AutoGenerateColumns is switched off before each DataSource is set, so the grids
                // show only their designer columns and not one per column of the tables.
                this.discountRulesDataGridView.DataSource = this._discountRulesDataTable;
                this.userShippingAddressesdataGridView.AutoGenerateColumns = false;
                this.userShippingAddressesdataGridView.DataSource = this._userShippingAddressesDataTable;
                this.userProductPackagingGridView.AutoGenerateColumns = false;
                this.userProductPackagingGridView.DataSource = this._ProductPackagingDataTable;


                // MantisID-0000100104535: Possibilité de purger ou supprimer les clients
                if (OxApplication.CurrentApplication.ContextApplication.MainFormDefined &&
                    OxApplication.CurrentApplication.ContextApplication.MainForm is Main)
                {
                    // The enclosing test already checked that MainForm is a Main, so this cast
                    // succeeds whenever that test does.
                    Main mf = OxApplication.CurrentApplication.ContextApplication.MainForm as Main;
                    if (mf != null)
                    {
                        // The transfer filter checkbox is enabled only while the main form reports
                        // fewer than 40000 users to update.
                        this.filterTransfertUsersCheckBox.Enabled = mf.UsersToUpdateCout < 40000;
                    }
                }

            }
        }

        /// <summary>
        ///  When the ox view user control creates a new instance 
        ///    of the entity that tis control uses.
        /// </summary>
        /// <param name="e">Event arguments that gives the binding source that binded to this user control</param>
        /// <returns> the new instance </returns>
        protected override object OnNewEntity(EventArgs e)
        {
            // Kept in the user field as well as returned, so the rest of the class works with the
            // same instance that the base view binds.
            this.user = new DataPlugUserEntity();
            return this.user;
        }


        /// <summary>
        /// Called on binding controls
        /// </summary>
        /// <param name="e">entity event args</param>
        protected override void OnBindindControls(EntityViewEventArgs e)
        {
            // Make the bindings.
            if (!this.DesignMode && e.GetEntity<DataPlugUserEntity>() != null)
            {
                // Runs only outside design mode and only when the event carries a
                // DataPlugUserEntity. Each call links a control to a property path of the binding
                // source, so edits in a control flow back to the entity.
                this.firstNameTextBox.DataBindings.Add(OxBinding.NewBinding(this.firstNameTextBox, e.BindingSourceEntity, "FirstName"));
                this.lastNameTextBox.DataBindings.Add(OxBinding.NewBinding(this.lastNameTextBox, e.BindingSourceEntity, "LastName"));
                this.companyTextBox.DataBindings.Add(OxBinding.NewBinding(this.companyTextBox, e.BindingSourceEntity, "Company"));
                this.emailTextBox.DataBindings.Add(OxBinding.NewBinding(this.emailTextBox, e.BindingSourceEntity, "Email"));
                this.numberIntraCommunityVATTextBox.DataBindings.Add(OxBinding.NewBinding(this.numberIntraCommunityVATTextBox, e.BindingSourceEntity, "VATNumber"));
                this.billingAddressTextBox.DataBindings.Add(OxBinding.NewBinding(this.billingAddressTextBox, e.BindingSourceEntity, "BillingAddress"));
                this.billingAddressLine1TextBox.DataBindings.Add(OxBinding.NewBinding(this.billingAddressLine1TextBox, e.BindingSourceEntity, "BillingAddressL1"));
                this.billingAddressLine2TextBox.DataBindings.Add(OxBinding.NewBinding(this.billingAddressLine2TextBox, e.BindingSourceEntity, "BillingAddressL2"));
                this.billingAddressLine3TextBox.DataBindings.Add(OxBinding.NewBinding(this.billingAddressLine3TextBox, e.BindingSourceEntity, "BillingAddressL3"));
                this.billingAddressLine4TextBox.DataBindings.Add(OxBinding.NewBinding(this.billingAddressLine4TextBox, e.BindingSourceEntity, "BillingAddressL4"));
                this.billingAddressL1TextBox.DataBindings.Add(OxBinding.NewBinding(this.billingAddressL2TextBox, e.BindingSourceEntity, "BillingAddressStreet"));
                this.billingAddressL2TextBox.DataBindings.Add(OxBinding.NewBinding(this.billingAddressL1TextBox, e.BindingSourceEntity, "BillingAddressOtherInfo"));
                this.postalCodeTextBox.DataBindings.Add(OxBinding.NewBinding(this.postalCodeTextBox, e.BindingSourceEntity, "BillingZipCode"));
                this.cityTextBox.DataBindings.Add(OxBinding.NewBinding(this.cityTextBox, e.BindingSourceEntity, "BillingCity"));
                this.countryISOCodeTextBox.DataBindings.Add(OxBinding.NewBinding(this.cityTextBox, e.BindingSourceEntity, "BillingCountryISOCode"));
                this.stateTextBox.DataBindings.Add(OxBinding.NewBinding(this.stateTextBox, e.BindingSourceEntity, "BillingState"));
                this.phoneTextBox.DataBindings.Add(OxBinding.NewBinding(this.phoneTextBox, e.BindingSourceEntity, "BillingPhone"));
                this.secondaryPhoneLabelTextBox.DataBindings.Add(OxBinding.NewBinding(this.secondaryPhoneLabelTextBox, e.BindingSourceEntity, "BillingCellPhone"));
                this.faxTextBox.DataBindings.Add(OxBinding.NewBinding(this.faxTextBox, e.BindingSourceEntity, "BillingFax"));
                this.shippingFirstNameTextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingFirstNameTextBox, e.BindingSourceEntity, "ShippingFirstName"));
                this.shippingLastNameTextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingLastNameTextBox, e.BindingSourceEntity, "ShippingLastName"));
                this.shippingCompanyTextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingCompanyTextBox, e.BindingSourceEntity, "ShippingCompany"));
                this.shippingAddressTextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingAddressTextBox, e.BindingSourceEntity, "ShippingAddress"));
                this.shippingAddressLine1TextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingAddressLine1TextBox, e.BindingSourceEntity, "ShippingAddressL1"));
                this.shippingAddressLine2TextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingAddressLine2TextBox, e.BindingSourceEntity, "ShippingAddressL2"));
                this.shippingAddressL1TextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingAddressL2TextBox, e.BindingSourceEntity, "ShippingAddressStreet"));
                this.shippingAddressL2TextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingAddressL1TextBox, e.BindingSourceEntity, "ShippingAddressOtherInfo"));
                this.shippingPostalCodeTextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingPostalCodeTextBox, e.BindingSourceEntity, "ShippingZipCode"));
                this.shippingCityTextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingCityTextBox, e.BindingSourceEntity, "ShippingCity"));
                this.shippingCountryTextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingCountryTextBox, e.BindingSourceEntity, "ShippingCountryISOCode"));
                this.shippingStateTextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingStateTextBox, e.BindingSourceEntity, "ShippingState"));
                this.shippingPhoneTextBox.DataBindings.Add(OxBinding.NewBinding(this.shippingPhoneTextBox, e.BindingSourceEntity, "ShippingPhone"));
                this.languageTextBox.DataBindings.Add(OxBinding.NewBinding(this.languageTextBox, e.BindingSourceEntity, "UserLanguage"));
                this.globalDiscountCalcEdit.DataBindings.Add(OxBinding.NewBinding(this.globalDiscountCalcEdit, e.BindingSourceEntity, "Discount"));
                this.itemsDiscountCalcEdit.DataBindings.Add(OxBinding.NewBinding(this.itemsDiscountCalcEdit, e.BindingSourceEntity, "DiscountCartItems"));
                this.discountGridCodeTextBox.DataBindings.Add(OxBinding.NewBinding(this.discountGridCodeTextBox, e.BindingSourceEntity, "DiscountGridCode"));
                this.salesRepTextBox.DataBindings.Add(OxBinding.NewBinding(this.salesRepTextBox, e.BindingSourceEntity, "SalesRepCode"));
                // The three checkbox bindings pass an extra false argument to NewBinding, unlike
                // the text and numeric bindings.
                this.newsletterRemoveCheckBox.DataBindings.Add(OxBinding.NewBinding(this.newsletterRemoveCheckBox, e.BindingSourceEntity, "SubscribeToNewletters", false));
                this.subscribedToSMSMarketingCheckBox.DataBindings.Add(OxBinding.NewBinding(this.subscribedToSMSMarketingCheckBox, e.BindingSourceEntity, "SubscribeToSMSCampaign", false));
                this.customerAccountCheckBox.DataBindings.Add(OxBinding.NewBinding(this.customerAccountCheckBox, e.BindingSourceEntity, "CustomerAccount", false));
                this.priceToUseCalcEdit.DataBindings.Add(OxBinding.NewBinding(this.priceToUseCalcEdit, e.BindingSourceEntity, "PriceIndexDisplay"));
                // Dotted data members such as "Category1.Name" bind to a property of a nested
                // object of the entity, not to a column of the entity itself.
                this.category1TextBox.DataBindings.Add(OxBinding.NewBinding(this.category1TextBox, e.BindingSourceEntity, "Category1.Name"));
                this.category2TextBox.DataBindings.Add(OxBinding.NewBinding(this.category2TextBox, e.BindingSourceEntity, "Category2.Name"));
                this.category3TextBox.DataBindings.Add(OxBinding.NewBinding(this.category3TextBox, e.BindingSourceEntity, "Category3.Name"));
                this.category4TextBox.DataBindings.Add(OxBinding.NewBinding(this.category4TextBox, e.BindingSourceEntity, "Category4.Name"));
                this.valnetiaIDTextBox.DataBindings.Add(OxBinding.NewBinding(this.valnetiaIDTextBox, e.BindingSourceEntity, "ValnetiaId"));
                this.titleTextBox.DataBindings.Add(OxBinding.NewBinding(this.titleTextBox, e.BindingSourceEntity, "BillingTitle"));
                this.shippingTitleTextBox.DataBindings.Add(OxBinding.NewBinding(this.titleTextBox, e.BindingSourceEntity, "ShippingTitle"));
                this.fiscalCodeTextBox.DataBindings.Add(OxBinding.NewBinding(this.titleTextBox, e.BindingSourceEntity, "FiscalCode"));
                this.BirthDateDateTimePicker.DataBindings.Add(OxBinding.NewBinding(this.BirthDateDateTimePicker, e.BindingSourceEntity, "BirthDate"));
                this.commentsTextBox.DataBindings.Add(OxBinding.NewBinding(this.commentsTextBox, e.BindingSourceEntity, "Comments"));
                this.accountNoTextBox.DataBindings.Add(OxBinding.NewBinding(this.accountNoTextBox, e.BindingSourceEntity, "AccountNumber"));

                this.rewardPointsCalcEdit.DataBindings.Add(OxBinding.NewBinding(this.rewardPointsCalcEdit, e.BindingSourceEntity, "RewardPoints"));
                // The external ID box and its label are made visible whenever bindings are
                // created, whatever their designer state.
                this.externalIDTextBox.Visible = this.externalIDLabel.Visible = true;
                this.externalIDTextBox.DataBindings.Add(OxBinding.NewBinding(this.externalIDTextBox, e.BindingSourceEntity, "ExternalID"));

                this.customTextField1TextBox.DataBindings.Add(OxBinding.NewBinding(this.customTextField1TextBox, e.BindingSourceEntity, "CustomFieldText1"));
                this.customTextField2TextBox.DataBindings.Add(OxBinding.NewBinding(this.customTextField2TextBox, e.BindingSourceEntity, "CustomFieldText2"));
                this.customTextField3TextBox.DataBindings.Add(OxBinding.NewBinding(this.customTextField3TextBox, e.BindingSourceEntity, "CustomFieldText3"));
                this.customTextField4TextBox.DataBindings.Add(OxBinding.NewBinding(this.customTextField4TextBox, e.BindingSourceEntity, "CustomFieldText4"));
                this.customNumericField1TextBox.DataBindings.Add(OxBinding.NewBinding(this.customNumericField1TextBox, e.BindingSourceEntity, "CustomFieldNumeric1"));
                this.customNumericField2TextBox.DataBindings.Add(OxBinding.NewBinding(this.customNumericField2TextBox, e.BindingSourceEntity, "CustomFieldNumeric2"));
                this.customDateField1TextBox.DataBindings.Add(OxBinding.NewBinding(this.customDateField1TextBox, e.BindingSourceEntity, "CustomFieldDate"));
                this.customTextBlockField1TextBox.DataBindings.Add(OxBinding.NewBinding(this.customDateField1TextBox, e.BindingSourceEntity, "CustomFieldTextInternal"));

                this.customerFamilyTextbox.DataBindings.Add(OxBinding.NewBinding(this.customerFamilyTextbox, e.BindingSourceEntity, "CustomerFamily"));
                // The user group box shows the Name of the entity's TaxClass object through a
                // nested data member.
                this.userGroupTextBox.DataBindings.Add(OxBinding.NewBinding(this.userGroupTextBox, e.BindingSourceEntity, "TaxClass.Name"));
                this.legalFormTextBox.DataBindings.Add(OxBinding.NewBinding(this.legalFormTextBox, e.BindingSourceEntity, "LegalForm"));
                this.NAFCodeTextBox.DataBindings.Add(OxBinding.NewBinding(this.NAFCodeTextBox, e.BindingSourceEntity, "NAFCode"));
                this.sourceTextBox.DataBindings.Add(OxBinding.NewBinding(this.sourceTextBox, e.BindingSourceEntity, "Source"));
            }
        }

        /// <summary>
		/// Handles the Load event of the UserUserControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UserUserControl_Load(object sender, EventArgs e)
        {
            // Only the data loading and grid options are guarded; the radio buttons, tab removal
            // and context menu state below are also applied in design mode.
            if (this.DesignMode == false)
            {
                // Gestion du constraint check
                this.UserDataSet.EnforceConstraints = false;

                // Notez l'appel non technique de la table this.Layout ! 
                // Ne pas l'utiliser pour écrire dans la table this.Layout !
                LoadLayout();

                // The user count for the identity decides whether the local database loads one
                // page or all rows.
                int userCount = WinCRUDServices.Helpers.Misc.UsersCount(InnerServicesHelper.Identity);
                // MantisID-0000100104535: Possibilité de purger ou supprimer les clients
                if (DataHelper.IsLocalDB && userCount > this._ItemsPerPage)
                {
                    // Paged path: loads rows 0 to _ItemsPerPage−1 of the account, which matches
                    // the page that the selector will show as selected.
                    DataHelper.LoadDataTable(this, STRUtils.Format(cst_ReqPaginated, 0, this._ItemsPerPage),
                        this.UserDataSet.Users, new KeyValuePair<string, object>("AccountIDParameter", InnerServicesHelper.Identity.AccountId));
                    // Ceiling division of the user count by the page size. For 120001 users and
                    // 50000 per page, 120001 / 50000 is 2 with a remainder of 20001, so nbpage
                    // becomes 3.
                    int nbpage = userCount / this._ItemsPerPage;
                    if ((userCount % this._ItemsPerPage) > 0)
                    {
                        nbpage++;
                    }
                    // Page labels are numbered from 1 ("Page 1" to "Page 3" in the example), while
                    // combo index 0 stands for offset 0.
                    for (int i = 1; i <= nbpage; i++)
                    {
                        this.pagesComboBox.Items.Add(STRUtils.Format("{0} {1}", Resources.SR.Page, i));
                    }
                    this.pageLabel.Visible =
                        this.pagesComboBox.Visible = true;
                    // The handler is detached while index 0 is selected, so selecting it does not
                    // raise pagesComboBox_SelectedIndexChanged for the page that was just loaded.
                    // It is reattached afterwards.
                    this.pagesComboBox.SelectedIndexChanged -= this.pagesComboBox_SelectedIndexChanged;
                    this.pagesComboBox.SelectedIndex = 0;
                    this.pagesComboBox.SelectedIndexChanged += this.pagesComboBox_SelectedIndexChanged;
                }
                else
                {
                    // Unpaged path for remote data or small accounts: every user row of the
                    // account is loaded at once.
                    DataHelper.LoadDataTable(this, cst_Req, this.UserDataSet.Users, new KeyValuePair<string, object>("AccountIDParameter", InnerServicesHelper.Identity.AccountId));
                }

                // A chained assignment: every listed menu, group panel and customization option
                // receives the same value, true only in tech mode.
                this.gridView1.OptionsMenu.EnableColumnMenu = this.gridView1.OptionsMenu.EnableFooterMenu = this.gridView1.OptionsMenu.EnableGroupPanelMenu = this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = this.gridView1.OptionsMenu.ShowGroupSummaryEditorItem = this.gridView1.OptionsView.ShowGroupPanel = this.gridView1.OptionsCustomization.AllowFilter = this.gridView1.OptionsCustomization.AllowQuickHideColumns = DataApplicationHelper.IsTechMode();
            }

            // Both the billing and the shipping block radio buttons are checked on every load.
            this.billingAddressBlockRadioButton.Checked = this.shippingAddressBlockRadioButton.Checked = true;
            // The accounting tab is removed from the tab control on each load, so it is never
            // shown by this control.
            this.userTabControl.TabPages.Remove(this.accountingTabPage);
            // Reads the public flag at load time; later changes to _EnableContextMenu do not
            // update the menu.
            this.userContextMenuStrip.Enabled = this._EnableContextMenu;
        }

        /// <summary>
        /// Called on on dispose.
        /// </summary>
        protected override void ExpliciteDipose()
        {
            // Clean up binding list datables

            this.UserDataSet.Users.Clear();
            // The Users table is cleared before it is disposed, and the grids that display the
            // data are disposed next.
            this.UserDataSet.Users.Dispose();
            this.gridView1.Dispose();
            this.discountRulesDataGridView.Dispose();
            this.userShippingAddressesdataGridView.Dispose();
            this.userProductPackagingGridView.Dispose();
            // Each table field is passed by ref, so the helper can reset the field itself as well
            // as release the table.
            ClassUtils.FreeAndNull(ref _discountRulesDataTable);
            ClassUtils.FreeAndNull(ref _userShippingAddressesDataTable);
            ClassUtils.FreeAndNull(ref _ProductPackagingDataTable);
            ClassUtils.FreeAndNull(ref _AccessRightsDataTable);
            // The thread waits for pending finalizers to finish and then forces a collection, to
            // reclaim the released tables right away.
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();

            // The base cleanup runs last, after this control has released its own grids and
            // tables.
            base.ExpliciteDipose();
        }

        #region Methods

        /// <summary>
        /// Looks up a display name for an access right ID by scanning every catalog access type and
        /// each of its values. It returns "TypeName : ValueName" for the first value whose OxId
        /// equals the ID. For example, ID 7 under type "Catalog" with value "Read" gives "Catalog :
        /// Read".
        /// </summary>
        private string GetAccessRightName(int accessRightID)
        {
            // A null or empty type list skips the scan and leads straight to the null result.
            if (InnerCatalogRightAccessHelper.CatalogAccessTypeList != null && InnerCatalogRightAccessHelper.CatalogAccessTypeList.Length > 0)
            {
                foreach (ICatalogAccessTypeEntity cate in InnerCatalogRightAccessHelper.CatalogAccessTypeList)
                {
                    foreach (ICatalogAccessValueEntity cave in cate.CatalogAccessValues)
                    {
                        if (accessRightID == cave.OxId)
                        {
                            // The first match wins; any later value with the same OxId is never
                            // reached.
                            return cate.Name + " : " + cave.Name;
                        }
                    }
                }
            }
            // Null means the ID matched no value, or no access types were loaded.
            return null;
        }

        #endregion
    }
}
