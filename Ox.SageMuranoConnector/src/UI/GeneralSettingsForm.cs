/*
 * Loads the stored connector settings and the tax-rate countries into the form, lets the user test
 * a SQL Server connection, and on OK writes the typed values back through the settings CRUD
 * service. Load fills the tax comboboxes, restores the stored values, then calls EnableCtrls,
 * which tests the connection, binds the company list and adds or removes the scheduler and
 * language tabs. TestSQLConnection is where control values are copied into a settings object, and
 * butOK_Click depends on it to fill the new settings before comparing and saving them. The
 * language check boxes rebuild the default-language list through RefreshComboLanguages, which does
 * nothing until _ActiveComboLanguages is set.
 */
using System.Data;
using System.Windows.Forms;
using Ox.CommonApplicationServices.Classes;
using Ox.CommonApplicationServices.Contracts;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.ProxyApplicationServices.Services;
using Ox.SageMuranoConnector.Data;
using Ox.SageMuranoConnector.Data.Interfaces;
using Ox.SageMuranoConnector.Data.Services;
using Ox.SageMuranoConnector.Helper;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.SageMuranoConnector.Resources;
using Ox.WinCRUDServices.Helpers;
using System;
using System.Threading;
using DordeVel.Helpers;
using DordeVel.Scheduling;

namespace Ox.SageMuranoConnector.UI
{
    public partial class GeneralSettingsForm : DordeVel.UI.OxForm
    {

        /// <summary>
        /// Stays false until Load sets it, and Load sets it only when stored settings exist and
        /// either UsedLanguages succeeds or a default language is stored. While false,
        /// RefreshComboLanguages returns at once, so the check-box assignments in Load do not
        /// rebuild the list. With no stored settings it stays false for the whole form, and the
        /// default-language group stays hidden.
        /// </summary>
        private bool _ActiveComboLanguages = false;
        /// <summary>
        /// Country code selected in each tax combobox whose stored code is empty.
        /// </summary>
        private string _ISOCountryCode = "es";
        #region Constructor

        /// <summary>
        /// Controls and handlers come from InitializeComponent; stored settings are applied later,
        /// in the Load handler.
        /// </summary>
        public GeneralSettingsForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Test la connection au serveur SQL
        /// </summary>
        /// <param name="dataSageMuranoSettings"></param>
        /// <param name="displayMessage"></param>
        /// <returns></returns>
        private bool TestSQLConnection(IDataSageMuranoSettings dataSageMuranoSettings, bool displayMessage)
        {
            // Holds the GetConnector result; only its IsError, IsOk and ErrorDetails are used
            // here, and the connector itself is dropped.
            IDataResult<ISageMuranoConnector> connection;

            // A null object makes the test fail without reading any control. Load passes the
            // shared stored settings, so with none stored the test fails and EnableCtrls removes
            // the tabs.
            if (dataSageMuranoSettings == null)
                return false;

            // Every control value overwrites what the passed object held. When Load passes the
            // shared stored settings, that object is rewritten with the values Load has just put
            // into the controls.
            dataSageMuranoSettings.AccountsId = InnerServicesHelper.Identity.AccountId;
            // Stored as 0 when the combobox shows the Windows authentication text and 1 otherwise;
            // Load reads 0 back as Windows authentication.
            dataSageMuranoSettings.SQLAuthType = authTypeComboBox.Text == SR.SQLWindowsAuthentication ? (short)0 : (short)1;
            dataSageMuranoSettings.SQLServerName = serverNameTextBox.Text;
            dataSageMuranoSettings.SQLLogin = loginTextBox.Text;
            dataSageMuranoSettings.SQLPassword = passwordTextBox.Text;
            dataSageMuranoSettings.SQLDatabase = dataBaseTextBox.Text;
            // Without a selected company, CompanyNo keeps the object's previous value. The
            // unboxing cast needs the selected value to be a boxed short, as in the CodigoEmpresa
            // column; a boxed int would throw InvalidCastException.
            if (companyComboBox.SelectedValue != null)
                dataSageMuranoSettings.CompanyNo = (short)companyComboBox.SelectedValue;
            // The connection is opened from the filled settings; EnableCtrls calls GetConnector
            // again to run its query.
            connection = SageMuranoConnectorHelper.GetConnector(dataSageMuranoSettings);

            if (displayMessage)
            {
                // A failure shows the error details as a warning, and a success shows the
                // confirmation text; both appear only when displayMessage is true.
                if (connection.IsError)
                    WFMessageBoxUtils.Show(connection.ErrorDetails, SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxStyle.Xtra);
                else WFMessageBoxUtils.Show(SR.EstablishedConnection, SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxStyle.Xtra);
            }

            // Returns true only when the connector was obtained.
            return connection.IsOk;
        }

        /// <summary>
        /// For each LanguageEnum value, deletes the product and the user import schema files of the
        /// current account when they exist. Each file name is built from the account id and the
        /// language value's string, the same key that butOK_Click uses to copy the files back.
        /// </summary>
        private void DeleteSageMuranoImportSchemaFiles()
        {
            foreach (ITCEnumInformation language in new ITCEnumValues<LanguageEnum>())
            {
                if (FilesUtils.Exists(Misc.SageMuranoProductImportSchemaFileName(InnerServicesHelper.Identity.AccountId,
                                                                                 language.Value.ToString())))
                    System.IO.File.Delete(Misc.SageMuranoProductImportSchemaFileName(InnerServicesHelper.Identity.AccountId,
                                                                                     language.Value.ToString()));
                if (FilesUtils.Exists(Misc.SageMuranoUserImportSchemaFileName(InnerServicesHelper.Identity.AccountId,
                                                                               language.Value.ToString())))
                    System.IO.File.Delete(Misc.SageMuranoUserImportSchemaFileName(InnerServicesHelper.Identity.AccountId,
                                                                                  language.Value.ToString()));


            }
        }
        /// <summary>
        /// Verifie si une case des langues est coché sinon coche par défaut l'ES
        /// </summary>
        /// <param name="dataSageMuranoSettings"></param>
        private void CheckLanguage(IDataSageMuranoSettings dataSageMuranoSettings)
        {

            // Sets ItemsES only when all eight language flags are false and the account has no
            // products. Example: a new account with every flag false and a product count of 0 ends
            // with Spanish checked; with 5 products all boxes stay unchecked. Only the in-memory
            // shared settings change here; nothing is saved.
            if (!dataSageMuranoSettings.ItemsFR && !dataSageMuranoSettings.ItemsEN && !dataSageMuranoSettings.ItemsIT
               && !dataSageMuranoSettings.ItemsDE && !dataSageMuranoSettings.ItemsES && !dataSageMuranoSettings.ItemsNL 
              && !dataSageMuranoSettings.ItemsCA && !dataSageMuranoSettings.ItemsPT
              && Misc.ProductsCount(InnerServicesHelper.Identity, null) == 0)
            {
                {
                    dataSageMuranoSettings.ItemsES = true;
                }
            }
        }
        #endregion Private Methods

        #region UI Handlers

        /// <summary>
        /// Saves in this order: scheduler, SQL test, settings row creation if missing, schema
        /// cleanup, account data, settings row, then the import format copies. Any failure returns
        /// and leaves the form open, and the steps already done stay done.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            // The scheduler values are checked first, so invalid values stop the click before
            // anything is saved.
            IResult result = settingTasksSchedulerUserControl1.CheckValue();

            if (result.IsError)
            {
                MessageBox.Show(this, result.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The sender is the BarManager only when the click comes through
            // saveExecuteButtonItem_ItemClick, which leads to Save(true); the button's own click
            // leads to Save(false). The scheduler is saved before the connection test, so a later
            // failure does not undo it.
            if (sender is DevExpress.XtraBars.BarManager)
                settingTasksSchedulerUserControl1.Save(true);
            else
                settingTasksSchedulerUserControl1.Save(false);
            // The service is kept open for the select, the optional add and the update, and is
            // disposed before the import files are copied.
            using (SageMuranoSettingsCRUDService SageMuranoSettingsCRUDService = new SageMuranoSettingsCRUDService())
            {
                // A list of stored rows for the identity; only the first row, [0], is compared
                // below.
                var sageMuranoSettings = SageMuranoSettingsCRUDService.Select(InnerServicesHelper.Identity);
                // A fresh object that holds nothing stored; TestSQLConnection fills it with the
                // connection and company fields from the controls.
                using (DataSageMuranoSettings dataSageMuranoSettings = new DataSageMuranoSettings())
                {
                    IDataResult<int> resultData;
                    IResult resultAct;
                    bool changeDatabase = false;

                    // A failed test returns without a message, because EnableCtrls already
                    // disabled OK whenever the last test failed.
                    if (!TestSQLConnection(dataSageMuranoSettings, false))
                        return;

                    // With no stored row, the typed settings are added and then selected again so
                    // that [0] exists. Example: on a first save the re-selected row has the typed
                    // database and company, so no files are deleted and ActiveScheduler stays
                    // true.
                    if (!CollectionUtils.IsElementListe(sageMuranoSettings))
                    {
                        resultData = SageMuranoSettingsCRUDService.Add(dataSageMuranoSettings);
                        if (resultData.IsError)
                        {
                            MessageBox.Show(this, resultData.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else
                        {
                            // The identity is marked changed after the add, before the list is
                            // selected again.
                            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
                            sageMuranoSettings = SageMuranoSettingsCRUDService.Select(InnerServicesHelper.Identity);
                        }
                    }

                    // The database and company typed in (copied by TestSQLConnection) are compared
                    // with the stored row, which the Update below changes.
                    changeDatabase = dataSageMuranoSettings.SQLDatabase != sageMuranoSettings[0].SQLDatabase;

                    // Import schema files read the old database and company, and are removed for
                    // every language when either differs (copied again below).
                    if (changeDatabase || dataSageMuranoSettings.CompanyNo != sageMuranoSettings[0].CompanyNo)
                    {
                        DeleteSageMuranoImportSchemaFiles();
                    }

                    // Example: the stored database is A and the typed one is B, so changeDatabase
                    // is true and ActiveScheduler is saved as false. The close handler then
                    // disables the runtime scheduler from the reloaded settings.
                    dataSageMuranoSettings.ActiveScheduler = !changeDatabase;

                    // The check boxes overwrite the flags as they are, even when none is checked;
                    // CheckLanguage is not applied on save.
                    dataSageMuranoSettings.ItemsFR = frCheckBox.Checked;
                    dataSageMuranoSettings.ItemsEN = enCheckBox.Checked;
                    dataSageMuranoSettings.ItemsIT = itCheckBox.Checked;
                    dataSageMuranoSettings.ItemsDE = deCheckBox.Checked;
                    dataSageMuranoSettings.ItemsES = esCheckBox.Checked;
                    dataSageMuranoSettings.ItemsNL = nlCheckBox.Checked;
                    dataSageMuranoSettings.ItemsCA = caCheckBox.Checked;
                    dataSageMuranoSettings.ItemsPT = ptCheckBox.Checked;

                    // Each cast gives null when its combobox has no selection, for example when
                    // the tax list failed to load.
                    dataSageMuranoSettings.TaxDECountryISOCode = (string)taxCountryDEComboBox.SelectedValue;
                    dataSageMuranoSettings.TaxENCountryISOCode = (string)taxCountryENComboBox.SelectedValue;
                    dataSageMuranoSettings.TaxESCountryISOCode = (string)taxCountryESComboBox.SelectedValue;
                    dataSageMuranoSettings.TaxFRCountryISOCode = (string)taxCountryFRComboBox.SelectedValue;
                    dataSageMuranoSettings.TaxITCountryISOCode = (string)taxCountryITComboBox.SelectedValue;
                    dataSageMuranoSettings.TaxNLCountryISOCode = (string)taxCountryNLComboBox.SelectedValue;
                    dataSageMuranoSettings.TaxCACountryISOCode = (string)taxCountryCAComboBox.SelectedValue;
                    dataSageMuranoSettings.TaxPTCountryISOCode = (string)taxCountryPTComboBox.SelectedValue;

                    // The default language is set only when an item is selected and it is an
                    // ITCEnumInformation; otherwise the fresh object keeps its initial value.
                    if (defaultLanguageComboBox.SelectedItem != null)
                    {
                        ITCEnumInformation enumInformation = defaultLanguageComboBox.SelectedItem as ITCEnumInformation;
                        if (enumInformation != null)
                        {
                            var language = (LanguageEnum)enumInformation.Value;
                           
                                dataSageMuranoSettings.DefaultLanguageISOCode = language.ToString();
                           

                        }
                    }
                    // on sauvegarde avant l'update pour get dipon la regle

                    InnerServicesHelper.DataAccount.DiscountRulesUseStockID = !dataSageMuranoSettings.DefaultLanguageISOCode.IsNullOrEmptyOrWhiteSpace();
                    // The account data is written before the settings row, so an error here leaves
                    // the row unchanged.
                    resultAct = InnerServicesHelper.UpdateAccountData();
                    if (resultAct.IsError)
                    {
                        MessageBox.Show(this, resultAct.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The row is updated with the fresh object, which holds the values copied from
                    // the controls.
                    resultAct = SageMuranoSettingsCRUDService.Update(dataSageMuranoSettings);
                    if (resultAct.IsError)
                    {
                        MessageBox.Show(this, resultAct.ErrorDetails, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // init dat sage murano setting pour avoir le bon enregistrement
                    InnerServicesHelper.InitDataSageMuranoSettings();
                }
            }

            // The identity is marked changed after the settings were reloaded and the service
            // disposed.
            InnerServicesHelper.SetIdentityChanged(InnerServicesHelper.Identity);
            // The import formats missing (a new account, or deleted above with the old database)
            // are copied from the resources for each language, with the settings just saved.
            foreach (ITCEnumInformation information in new ITCEnumValues<LanguageEnum>())
            {
                // The same language string key as in DeleteSageMuranoImportSchemaFiles, so every
                // file deleted there is copied back here.
                string language = information.Value.ToString();
                if (!FilesUtils.Exists(Misc.SageMuranoProductImportSchemaFileName(InnerServicesHelper.Identity.AccountId, language)))
                    SageMuranoConnectorHelper.CopySageMuranoProductsSettings(language);
                if (!FilesUtils.Exists(Misc.SageMuranoUserImportSchemaFileName(InnerServicesHelper.Identity.AccountId, language)))
                    SageMuranoConnectorHelper.CopySageMuranoUsersSettings(language);
            }
            // The form is closed only when every step above succeeded.
            this.Close();
        }

        /// <summary>
        /// Nothing is saved. The button is also the form's CancelButton with DialogResult.Cancel,
        /// so Esc does the same.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Callers: Load passes (true, false, stored settings), server name edits pass (false,
        /// false, fresh object) and the test button passes (true, true, fresh object). When
        /// testSQLConnection is false, only the enabled states change.
        /// </summary>
        private void EnableCtrls(bool testSQLConnection, bool displayMessage, IDataSageMuranoSettings dataSageMuranoSettings)
        {

            // The login box is prefilled when there are no settings or no server name, and only
            // while it is empty: the fresh settings that the server name's edits and the test
            // button pass have no server name, and the login typed must stay.
            if ((dataSageMuranoSettings == null || dataSageMuranoSettings.SQLServerName.IsNullOrEmptyOrWhiteSpace()) && loginTextBox.Text.IsNullOrEmpty())
                loginTextBox.Text = "logic";

            // All the other connection fields follow the server name. Example: clearing the server
            // name disables the login, password, database and authentication type fields.
            loginTextBox.Enabled = !serverNameTextBox.Text.IsNullOrEmpty();
            authTypeLabel.Enabled = authTypeComboBox.Enabled = loginLabel.Enabled = passwordLabel.Enabled = catalogLabel.Enabled =
            passwordTextBox.Enabled = dataBaseTextBox.Enabled = loginTextBox.Enabled;

            // Windows authentication disables login and password again, but only when the server
            // name enabled them.
            if (authTypeComboBox.Text == SR.SQLWindowsAuthentication && loginTextBox.Enabled)
                loginLabel.Enabled = passwordLabel.Enabled = loginTextBox.Enabled = passwordTextBox.Enabled = false;
            
            if (testSQLConnection)
            {
                
                // The wait cursor is restored in finally, so an exception during the test or the
                // query does not leave it set.
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // The test also copies the control values into dataSageMuranoSettings, so the
                    // second GetConnector uses the same values.
                    if (TestSQLConnection(dataSageMuranoSettings, displayMessage))
                    {
                        // A second connector is obtained to run the company query, because
                        // TestSQLConnection does not return the connector it opened.
                        IDataResult<ISageMuranoConnector> dataResult = SageMuranoConnectorHelper.GetConnector(dataSageMuranoSettings);
                        if (!dataResult.IsError)
                        {
                            // The "Empresas" result is bound to the company list, showing Empresa
                            // and using CodigoEmpresa as the value that TestSQLConnection casts to
                            // short.
                            IDataResult<DataTable> dataTableResult = ((SageMuranoConnector)dataResult.Data).ExecuteReq("Empresas");
                            // When the query fails, the company list keeps its previous source,
                            // but the tabs are still added and OK is enabled.
                            if (!dataTableResult.IsError)
                            {
                                companyComboBox.DataSource = dataTableResult.Data;
                                companyComboBox.DisplayMember = "Empresa";
                                companyComboBox.ValueMember = "CodigoEmpresa";
                            }

                            // Si on a une connexion on ajoute les onglet scheduler et langages 

                            if (!tabControl.TabPages.Contains(schedulerTabPage))
                                tabControl.TabPages.Add(schedulerTabPage);

                            // The Contains checks keep repeated successful tests from adding a
                            // page twice.
                            if (!tabControl.TabPages.Contains(languageTabPage))
                                tabControl.TabPages.Add(languageTabPage);

                            // The return skips the removal block, so the tabs stay after a
                            // success.
                            butOK.Enabled = companyLabel.Enabled = companyComboBox.Enabled = true;
                            return;
                        }
                    }

                    // s'il n'y a pas de connexion on enleve les onglets scheduler et langages
                    if (tabControl.TabPages.Contains(schedulerTabPage))
                        tabControl.TabPages.Remove(schedulerTabPage);
                    // Reached when the test fails, or when the second GetConnector fails.
                    if (tabControl.TabPages.Contains(languageTabPage))
                        tabControl.TabPages.Remove(languageTabPage);


                    // OK stays disabled until a test succeeds, so settings are never saved from
                    // the button without a working connection.
                    butOK.Enabled = companyLabel.Enabled = companyComboBox.Enabled = false;


                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// charges les différents pays 
        /// </summary>
        /// <param name="taxList"></param>
        /// <returns></returns>
        private DataTable CountryDataTable(ITaxRateListEntity taxList)
        {
            // Builds one row per distinct country from the tax rates. Example: rates with codes
            // FR, FR, ES and an empty code give two rows, FR then ES, in the order first seen.
            var resultValue = new DataTable();
            resultValue.Columns.Add(new DataColumn("CountryName", typeof (string)));
            resultValue.Columns.Add(new DataColumn("CountryISOCode", typeof (string)));

            // The primary key on the ISO code lets Rows.Contains find a code that is already
            // present.
            resultValue.PrimaryKey = new[] { resultValue.Columns["CountryISOCode"] };

            // This first row is never added; the loop replaces it with a new row for each country.
            DataRow newRow = resultValue.NewRow();

            // Rates with a null or empty code, or with a code already listed, are skipped.
            foreach (ITaxRateEntity currentTax in taxList.TaxRateList)
            {
                if (!STRUtils.IsNullOrEmpty(currentTax.CountryISOCode) && !resultValue.Rows.Contains(currentTax.CountryISOCode))
                {
                    newRow = resultValue.NewRow();
                    newRow["CountryName"] = currentTax.CountryName;
                    newRow["CountryISOCode"] = currentTax.CountryISOCode;
                    resultValue.Rows.Add(newRow);
                }
            }
            // Never null; with no usable rates the table is empty.
            return resultValue;
        }

        /// <summary>
        /// Order matters: tax lists first, then the stored selections and check boxes, then the
        /// authentication items and connection fields, then the test, and the company last, because
        /// its list is bound only by the test.
        /// </summary>
        private void GeneralSettingsXtraForm_Load(object sender, EventArgs e)
        {


            #region Tax account
            // chargement des taux de TVA disponibles
            using (ProxyTaxRateApplicationService applicationService = new ProxyTaxRateApplicationService())
            {
                // When loading the rates fails, the tax comboboxes stay unbound and their
                // SelectedValue stays null.
                IDataResult<ITaxRateListEntity> resultTax = applicationService.TaxRateGetList(InnerServicesHelper.Identity);
                if (!resultTax.IsError)
                {
                    // DisplayMember and ValueMember are set before any DataSource is assigned.
                    taxCountryDEComboBox.DisplayMember = taxCountryENComboBox.DisplayMember = taxCountryESComboBox.DisplayMember =
                            taxCountryFRComboBox.DisplayMember = taxCountryITComboBox.DisplayMember = taxCountryNLComboBox.DisplayMember = taxCountryCAComboBox.DisplayMember =
                            taxCountryPTComboBox.DisplayMember = "CountryName";

                    taxCountryDEComboBox.ValueMember = taxCountryENComboBox.ValueMember = taxCountryESComboBox.ValueMember =
                                    taxCountryFRComboBox.ValueMember = taxCountryITComboBox.ValueMember = taxCountryNLComboBox.ValueMember = taxCountryCAComboBox.ValueMember =
                                    taxCountryPTComboBox.ValueMember = "CountryISOCode";

                    // The distinct-country table built from the loaded tax rates.
                    DataTable resultTable = CountryDataTable(resultTax.Data);

                    // CountryDataTable always returns a table, so this check always passes.
                    if (resultTable != null)
                    {


                        // French uses the original table and each other combobox gets its own
                        // Copy. Comboboxes bound to the same DataTable share one CurrencyManager,
                        // so a selection in one would move the others.
                        taxCountryFRComboBox.DataSource = resultTable;

                        var resultTableDE = resultTable.Clone();
                        // The Copy replaces the empty Clone; only the copy, with its rows, is
                        // bound.
                        resultTableDE = resultTable.Copy();

                        taxCountryDEComboBox.DataSource = resultTableDE;

                        var resultTableEN = resultTable.Clone();
                        resultTableEN = resultTable.Copy();

                        taxCountryENComboBox.DataSource = resultTableEN;

                        var resultTableES = resultTable.Clone();
                        resultTableES = resultTable.Copy();

                        taxCountryESComboBox.DataSource = resultTableES;

                        var resultTableIT = resultTable.Clone();
                        resultTableIT = resultTable.Copy();

                        taxCountryITComboBox.DataSource = resultTableIT;

                        var resultTableNL = resultTable.Clone();
                        resultTableNL = resultTable.Copy();

                        taxCountryNLComboBox.DataSource = resultTableNL;

                        var resultTableCA = resultTable.Clone();
                        resultTableCA = resultTable.Copy();

                        taxCountryCAComboBox.DataSource = resultTableCA;

                        var resultTablePT = resultTable.Clone();
                        resultTablePT = resultTable.Copy();

                        taxCountryPTComboBox.DataSource = resultTablePT;
                    }
                }
            }
            #endregion Tax account

            // Without stored settings, the tax selections, check boxes and language list keep
            // their defaults.
            if (InnerServicesHelper.DataSageMuranoSettings != null)
            {
                // Runs before the check boxes are set, so a Spanish default set here shows up as
                // the es box being checked.
                CheckLanguage(InnerServicesHelper.DataSageMuranoSettings);

                #region Tax account

                // Each tax combobox takes its stored code, or _ISOCountryCode when the stored code
                // is empty; the same rule follows for every language.
                if (!InnerServicesHelper.DataSageMuranoSettings.TaxDECountryISOCode.IsNullOrEmpty())
                    taxCountryDEComboBox.SelectedValue = InnerServicesHelper.DataSageMuranoSettings.TaxDECountryISOCode;
                else
                    taxCountryDEComboBox.SelectedValue = _ISOCountryCode;

                if (!InnerServicesHelper.DataSageMuranoSettings.TaxENCountryISOCode.IsNullOrEmpty())
                    taxCountryENComboBox.SelectedValue = InnerServicesHelper.DataSageMuranoSettings.TaxENCountryISOCode;
                else
                    taxCountryENComboBox.SelectedValue = _ISOCountryCode;

                if (!InnerServicesHelper.DataSageMuranoSettings.TaxESCountryISOCode.IsNullOrEmpty())
                    taxCountryESComboBox.SelectedValue = InnerServicesHelper.DataSageMuranoSettings.TaxESCountryISOCode;
                else
                    taxCountryESComboBox.SelectedValue = _ISOCountryCode;

                if (!InnerServicesHelper.DataSageMuranoSettings.TaxFRCountryISOCode.IsNullOrEmpty())
                    taxCountryFRComboBox.SelectedValue = InnerServicesHelper.DataSageMuranoSettings.TaxFRCountryISOCode;
                else
                    taxCountryFRComboBox.SelectedValue = _ISOCountryCode;

                if (!InnerServicesHelper.DataSageMuranoSettings.TaxITCountryISOCode.IsNullOrEmpty())
                    taxCountryITComboBox.SelectedValue = InnerServicesHelper.DataSageMuranoSettings.TaxITCountryISOCode;
                else
                    taxCountryITComboBox.SelectedValue = _ISOCountryCode;

                if (!InnerServicesHelper.DataSageMuranoSettings.TaxNLCountryISOCode.IsNullOrEmpty())
                    taxCountryNLComboBox.SelectedValue = InnerServicesHelper.DataSageMuranoSettings.TaxNLCountryISOCode;
                else
                    taxCountryNLComboBox.SelectedValue = _ISOCountryCode;


                if (!InnerServicesHelper.DataSageMuranoSettings.TaxCACountryISOCode.IsNullOrEmpty())
                    taxCountryCAComboBox.SelectedValue = InnerServicesHelper.DataSageMuranoSettings.TaxCACountryISOCode;
                else
                    taxCountryCAComboBox.SelectedValue = _ISOCountryCode;


                if (!InnerServicesHelper.DataSageMuranoSettings.TaxPTCountryISOCode.IsNullOrEmpty())
                    taxCountryPTComboBox.SelectedValue = InnerServicesHelper.DataSageMuranoSettings.TaxPTCountryISOCode;
                else
                    taxCountryPTComboBox.SelectedValue = _ISOCountryCode;
                #endregion Tax account

                #region Language 
                // These assignments fire CheckedChanged, but _ActiveComboLanguages is still false,
                // so the language list is not rebuilt yet.
                frCheckBox.Checked = InnerServicesHelper.DataSageMuranoSettings.ItemsFR;
                enCheckBox.Checked = InnerServicesHelper.DataSageMuranoSettings.ItemsEN;
                itCheckBox.Checked = InnerServicesHelper.DataSageMuranoSettings.ItemsIT;
                deCheckBox.Checked = InnerServicesHelper.DataSageMuranoSettings.ItemsDE;
                esCheckBox.Checked = InnerServicesHelper.DataSageMuranoSettings.ItemsES;
                nlCheckBox.Checked = InnerServicesHelper.DataSageMuranoSettings.ItemsNL;
                caCheckBox.Checked = InnerServicesHelper.DataSageMuranoSettings.ItemsCA;
                ptCheckBox.Checked = InnerServicesHelper.DataSageMuranoSettings.ItemsPT;
                // recupère la combo pour la fixer sur la langue par défaut, ne pas placer avant enregistrement des langues actuelles
                var resultLanguage = InnerServicesHelper.UsedLanguages();
                // The result's Data is passed as the preferred default; RefreshComboLanguages
                // falls back to the stored code, then to the UI culture, when it is empty.
                if (!resultLanguage.IsError || !InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode.IsNullOrEmpty())
                {
                    _ActiveComboLanguages = true;
                    RefreshComboLanguages(resultLanguage.Data);
                }
                #endregion Language
            }

            // Setting SelectedItem raises SelectedIndexChanged, which enables and focuses the
            // login box before the stored values arrive.
            authTypeComboBox.Items.Add(SR.SQLServerAuthentication);
            authTypeComboBox.Items.Add(SR.SQLWindowsAuthentication);
            authTypeComboBox.SelectedItem = SR.SQLServerAuthentication;

            if (InnerServicesHelper.DataSageMuranoSettings != null)
            {
                // Writing the server name raises serverNameTextBox_TextChanged, and writing the
                // login raises loginTextBox_TextChanged, so the enabled states follow each
                // assignment.
                dataBaseTextBox.TextChanged -= dataBaseTextBox_TextChanged;
                // 0 is the Windows authentication value written by TestSQLConnection.
                if (InnerServicesHelper.DataSageMuranoSettings.SQLAuthType == 0)
                    authTypeComboBox.SelectedItem = SR.SQLWindowsAuthentication;
                serverNameTextBox.Text = InnerServicesHelper.DataSageMuranoSettings.SQLServerName;
                dataBaseTextBox.Text = InnerServicesHelper.DataSageMuranoSettings.SQLDatabase;
                loginTextBox.Text = InnerServicesHelper.DataSageMuranoSettings.SQLLogin;
                passwordTextBox.Text = InnerServicesHelper.DataSageMuranoSettings.SQLPassword;
                dataBaseTextBox.TextChanged += dataBaseTextBox_TextChanged;
            }
            // Tests without a message. With no stored settings, TestSQLConnection gets null and
            // fails, so the tabs are removed and OK is disabled.
            EnableCtrls(true, false, InnerServicesHelper.DataSageMuranoSettings);
            // With no settings, 0 is set as the selected company. The value is a short, as the list's
            // CodigoEmpresa: under Mono an int matches no company, and OK then saved company 0.
            companyComboBox.SelectedValue = InnerServicesHelper.DataSageMuranoSettings == null ? (short)0 : InnerServicesHelper.DataSageMuranoSettings.CompanyNo;
        }

        /// <summary>
        /// Unless the close was cancelled, the runtime scheduler's Enabled follows the
        /// ActiveScheduler of the settings reloaded after saving.
        /// </summary>
        private void syncScheduleTaskComponent_SyncScheduleTaskCloseForm(object sender, SyncScheduleTaskCloseForm args)
        {
            if (!args.IsCancel && InnerServicesHelper.DataSageMuranoSettings != null)
                OxRuntimeScheduler.Enabled = InnerServicesHelper.DataSageMuranoSettings.ActiveScheduler;
            
        }

        private void dataBaseTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each edit passes a fresh object with no server name, which only updates the enabled
        /// states and may prefill the login; no connection is tested.
        /// </summary>
        private void serverNameTextBox_TextChanged(object sender, EventArgs e)
        {
            using (DataSageMuranoSettings dataSageMuranoSettings = new DataSageMuranoSettings())
            {
                this.EnableCtrls(false, false, dataSageMuranoSettings);
            }
        }

        /// <summary>
        /// Enables the database box whenever the login is not empty, whatever the authentication
        /// type.
        /// </summary>
        private void loginTextBox_TextChanged(object sender, EventArgs e)
        {
            dataBaseTextBox.Enabled = !loginTextBox.Text.IsNullOrEmpty();
        }

        /// <summary>
        /// The same login and password rule as in EnableCtrls, applied on each change of
        /// authentication type.
        /// </summary>
        private void authTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (authTypeComboBox.Text == SR.SQLWindowsAuthentication)
            {
                loginTextBox.Enabled = passwordTextBox.Enabled = loginLabel.Enabled = passwordLabel.Enabled = false;
            }
            else
            {
                loginTextBox.Enabled = passwordTextBox.Enabled = loginLabel.Enabled = passwordLabel.Enabled = true;
                // Switching to SQL authentication focuses the login and selects its text for
                // retyping.
                loginTextBox.Focus();
                loginTextBox.SelectAll();
            }
        }

        /// <summary>
        /// A fresh object is filled from the controls by TestSQLConnection; the message shows the
        /// outcome.
        /// </summary>
        private void testConnexionButton_Click(object sender, EventArgs e)
        {
            using (DataSageMuranoSettings dataSageMuranoSettings = new DataSageMuranoSettings())
            {
                this.EnableCtrls(true, true, dataSageMuranoSettings);
            }
        }

        /// <summary>
        /// Passes its BarManager sender on, so butOK_Click takes the Save(true) path.
        /// </summary>
        private void saveExecuteButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.butOK_Click(sender, null);
        }
        /// <summary>
        /// The arrow of the OK button and its Save-and-execute item are available only while the
        /// scheduler tab is selected.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == schedulerTabPage)
                butOK.ShowArrowButton = saveExecuteButtonItem.Enabled = true;
            else
                butOK.ShowArrowButton = saveExecuteButtonItem.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the default-language list from the checked boxes. The default is taken from the
        /// argument, else from the stored DefaultLanguageISOCode, else from the current UI culture
        /// name, and is matched exactly against each LanguageEnum value's string. Example: "fr"
        /// selects French, while a name that matches no value leaves nothing selected.
        /// </summary>
        private void RefreshComboLanguages(string defaultLanguage = null)
        {
            if (_ActiveComboLanguages)
            {

                // Items are added in the fixed order de, en, es, fr, it, nl, ca, pt, whatever the
                // order of the check boxes on screen.
                defaultLanguageComboBox.Items.Clear();
                using (var languages = new ITCEnumValues<LanguageEnum>())
                {
                    // Liste des langues activées
                    if (deCheckBox.Checked)
                        defaultLanguageComboBox.Items.Add(languages.FindByValue(LanguageEnum.de));

                    if (enCheckBox.Checked)
                        defaultLanguageComboBox.Items.Add(languages.FindByValue(LanguageEnum.en));

                    if (esCheckBox.Checked)
                        defaultLanguageComboBox.Items.Add(languages.FindByValue(LanguageEnum.es));

                    if (frCheckBox.Checked)
                        defaultLanguageComboBox.Items.Add(languages.FindByValue(LanguageEnum.fr));

                    if (itCheckBox.Checked)
                        defaultLanguageComboBox.Items.Add(languages.FindByValue(LanguageEnum.it));

                    if (nlCheckBox.Checked)
                        defaultLanguageComboBox.Items.Add(languages.FindByValue(LanguageEnum.nl));

                    if (caCheckBox.Checked)
                        defaultLanguageComboBox.Items.Add(languages.FindByValue(LanguageEnum.ca));

                    if (ptCheckBox.Checked)
                        defaultLanguageComboBox.Items.Add(languages.FindByValue(LanguageEnum.pt));

                    // With no language checked, both the list and its group box are hidden.
                    if (defaultLanguageComboBox.Items.Count == 0)
                        defaultLanguageComboBox.Visible = defaultLanguageGroupBox.Visible = false;
                    else
                    {
                        defaultLanguageGroupBox.Visible = defaultLanguageComboBox.Visible = true;
                        if (defaultLanguage.IsNullOrEmpty() && InnerServicesHelper.DataSageMuranoSettings != null)
                            defaultLanguage = InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode;

                        if (defaultLanguage.IsNullOrEmpty())
                            defaultLanguage = Thread.CurrentThread.CurrentUICulture.Name;

                        // The else branch runs only when all three sources are empty, for example
                        // under the invariant UI culture, whose Name is empty.
                        if (!defaultLanguage.IsNullOrEmpty())
                        {
                            foreach (var currLanguage in Enum.GetValues(typeof(LanguageEnum)))
                            {
                                var languageProduct = languages.FindByValue((LanguageEnum)currLanguage);
                                if (defaultLanguage == languageProduct.Value.ToString())
                                {
                                    defaultLanguageComboBox.SelectedItem = languageProduct;
                                    break;
                                }
                            }
                        }
                        else defaultLanguageComboBox.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Each language check box rebuilds the list with no argument, so the stored default or the
        /// UI culture decides the selection.
        /// </summary>
        private void frCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshComboLanguages();
        }

        private void enCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshComboLanguages();
        }

        private void esCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshComboLanguages();
        }

        private void deCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshComboLanguages();
        }

        private void itCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshComboLanguages();
        }

        private void nlCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshComboLanguages();
        }


        private void caCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshComboLanguages();
        }

        private void ptCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshComboLanguages();
        }
        #endregion UI Handlers

    }
}
