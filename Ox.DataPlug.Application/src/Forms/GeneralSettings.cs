/*
 * Runs a tabbed settings dialog that shows the current account and application settings, lets the
 * user change them, and applies them on OK. Loading starts when the embedded connector list
 * control raises its Load event. It reads InnerServicesHelper.DataAccount, Settings.Default and
 * DataHelper into the controls, then removes tab pages according to the constructor flag and the
 * dynamic-images state. Check boxes and the backup interval write to DataAccount, DataHelper or
 * Settings as soon as they change. Paths, password, email subject and the save-mode grid are
 * written only by the OK handler, which also persists everything and may restart the application
 * when the database folder changes.
 */
using DevExpress.LookAndFeel;
using DordeVel.UI.CommonControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ox;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Handler;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.UserControls;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Helpers;
using DordeVel;
using DordeVel.Scheduling;
using DordeVel.UI;
using Ox.WinCRUDServices.Helpers;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Summary description for Settings.
    /// </summary>
    public class GeneralSettings : OxForm
    {
        /// <summary>
        /// Container for designer components; syncScheduleTaskComponent is created with it, so
        /// Dispose releases it through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabPage opGeneralTabPage;
        private DevExpress.XtraTab.XtraTabControl generalTabPage;
        private OxButton okButton;
        private OxButton cancelButton;
        private bool _ShowOnlyImagePage;
        /// <summary>
        /// Set by the constructor and read during loading; when true, every tab page except the
        /// general one is removed and the OK handler skips all the settings under the password
        /// check.
        /// </summary>
        private bool _ShowOnlyConnectorsListPage;
        private DevExpress.XtraTab.XtraTabPage imageSourceFilesTabPage;
        private OxLabel oxLabel1;
        /// <summary>
        /// One dialog is shared by every folder button, so its SelectedPath carries over from one
        /// use to the next unless a handler sets it first.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;
        private OxLabel oxLabel2;
        private OxButton button1;
        private OxCheckBox oxCheckBox1;
        private Label label1;
        private OxCheckBox oxCheckBox2;
        private OxCheckBox oxCheckBox3;
        private OxCheckBox checkImagesDirectoriesCheckBox;
        private OxGroupBox oxGroupBox3;
        private OxButton firstSourceImagesPathButton;
        private Label firstSourceImagesPathLabel;
        private OxButton firstSourceImagesRefPathButton;
        private OxLabel oxLabel8;
        private OxCheckBox pngCheckBox;
        private OxCheckBox gifCheckBox;
        private OxCheckBox jpgCheckBox;
        private Label firstSourceImagesRefPathLabel;
        private DevExpress.XtraTab.XtraTabPage imageSourceFiles2TabPage;
        private OxGroupBox oxGroupBox1;
        private Label secondSourceImagesRefPathLabel;
        private OxButton secondSourceImagesRefPathButton;
        private OxCheckBox activateSecondImagesPathCheckBox;
        private OxLabel includeSecondFormatImagesLabel;
        private OxButton secondImagesPathButton;
        private OxCheckBox pngSecondSourceImageCheckBox;
        private Label secondSourceImagesPathLabel;
        private OxCheckBox gifSecondSourceImageCheckBox;
        private OxCheckBox jpgSecondSourceImageCheckBox;
        private OxCheckBox updateDataPlugCheckBox;
        /// <summary>
        /// Created with the components container and configured with SyncType StopAll and this form
        /// as Owner in InitializeComponent.
        /// </summary>
        private SyncScheduleTaskComponent syncScheduleTaskComponent;
        private OxCheckBox jpgThirdSourceImageCheckBox;
        private OxCheckBox gifThirdSourceImageCheckBox;
        private Label thirdSourceImagesPathLabel;
        private OxCheckBox pngThirdSourceImageCheckBox;
        private OxButton thirdSourceImagesPathButton;
        private OxLabel includeThirdFormatImagesLabel;
        private OxCheckBox activateThirdImagesPathCheckBox;
        private OxButton thirdSourceImagesRefPathButton;
        private Label thirdSourceImagesRefPathLabel;
        private DevExpress.XtraTab.XtraTabPage saveModeTabPage;
        /// <summary>
        /// Shows the WrapGlobalSaveMode object of _SettingTransformationImage once the save-mode
        /// tab page has a handle; it is disabled while dynamic images are on.
        /// </summary>
        private OxPropertyGrid saveModePropertyGrid;
        private DevExpress.XtraTab.XtraTabPage imageSourceFiles3TabPage;
        private OxGroupBox oxGroupBox2;
        private Label sourceImages3RefPathLabel;
        private OxButton sourceImages3RefPathButton;
        private OxCheckBox activatedImage3PathCheckBox;
        private OxLabel includeImages3FormatLabel;
        private OxButton sourceImages3PathButton;
        private OxCheckBox pngSourceImage3CheckBox;
        private Label sourceImages3PathLabel;
        private OxCheckBox gifSourceImage3CheckBox;
        private OxCheckBox jpgSourceImage3CheckBox;
        /// <summary>
        /// Null until saveMode_HandleCreated runs, and the OK handler writes it back only when it
        /// is non-null, so an unvisited save-mode tab leaves the settings file untouched.
        /// </summary>
        private SettingTransformationImage _SettingTransformationImage;
        private DevExpress.XtraTab.XtraTabPage passwordTabPage;
        private OxTextBox confirmPasswordTextBox;
        private OxLabel oxLabel4;
        private OxTextBox passwordTextBox;
        private OxLabel oxLabel3;
        private DevExpress.XtraTab.XtraTabPage notificationsErrorsTabPage;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Label emailSubjectLabel;
        private TextBox emailSubjectTextBox;
        private CheckBox emailNotificationsCheckBox;
        private Label label2;
        /// <summary>
        /// Its Load event runs connectorsListUserControl_Load, which loads all the settings shown
        /// in this dialog. ConnectorsListValidateSelection is called on OK.
        /// </summary>
        private ConnectorsListUserControl connectorsListUserControl;
        /// <summary>
        /// Filled or reset by the connector list's not-installed event; a non-null value makes the
        /// OK handler show the welcome form first.
        /// </summary>
        private List<AbstractPlugInIdentityEventsHandler> _ConnectorsNotInstalledHandlerList;

        /// <summary>
        /// Récupèrerle nom des connecteurs non installés.
        /// </summary>
        public object ConnectorsNotInstalledHandlerList
        {
            // The list is returned typed as object, and it is null when no not-installed
            // connectors were reported.
            get { return _ConnectorsNotInstalledHandlerList; }
        }
        /// <summary>
        /// The database path shown at load time; the OK handler compares the edited field against
        /// it to decide whether to start the backup wizard.
        /// </summary>
        private string _FolderPath;

        /// <summary>
        /// Its ValueChanged handler writes to Settings.Default.BackupDaysInterval right away,
        /// including when loading sets the stored value.
        /// </summary>
        private OxNumericUpDown backupDaysIntervalNumericUpDown;
        /// <summary>
        /// Hidden unless a backup date is stored; loading sets both its visibility and its text.
        /// </summary>
        private OxLabel lastbackupDateLabel;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private Label label4;
        private Label label3;
        private OxPictureBox oxPictureBox1;
        private OxLabel oxLabel5;
        private DevExpress.XtraEditors.ButtonEdit databaseFolderButtonEdit;
        private OxLabel dynamicImagesLabel;
        private OxCheckBox enableDynamicImagesoxCheckBox;
        private OxCheckBox enableDiscountRulesFileCheckBox;
        /// <summary>
        /// Constructor
        /// </summary>
        public GeneralSettings(bool showOnlyImagePage, bool showOnlyConnectorsListPage = false)
        {
            // Both flags are stored before InitializeComponent, because the loading code, which
            // runs later from the connector list's Load event, reads them.
            _ShowOnlyImagePage = showOnlyImagePage;
            _ShowOnlyConnectorsListPage = showOnlyConnectorsListPage;
            // Builds the controls, applies the localized resources and wires the handlers. No
            // settings are read here.
            InitializeComponent();
        }

        /// <summary>
        /// Load des connecteurs
        /// </summary>
        private void connectorsListUserControl_Load(object sender, EventArgs e)
        {
            // The not-installed list is only known after the connector list raises this event. Any
            // other payload, or a false flag, resets it to null, which is what lets the OK handler
            // skip the welcome-form step.
            connectorsListUserControl.SageOM100ConnectorsNotInstalledHandler += (IsConnectorsNotInstalled, connectorsNotInstalledList) =>
            {
                // A true flag alone is not enough: the payload must also be that list type, so
                // after the is test the as cast cannot yield null.
                if (IsConnectorsNotInstalled && (connectorsNotInstalledList is List<AbstractPlugInIdentityEventsHandler>))
                    _ConnectorsNotInstalledHandlerList = connectorsNotInstalledList as List<AbstractPlugInIdentityEventsHandler>;
                else _ConnectorsNotInstalledHandlerList = null;
            };

            // The handler is detached while the stored flag is loaded, so showing the current
            // value does not call SetUpdateFlag again. It is reattached right after, so only user
            // clicks write the flag.
            updateDataPlugCheckBox.CheckedChanged -= updateDataPlugCheckBox_CheckedChanged;
            // If the stored flag matches the box's current state, nothing fires; otherwise the
            // detached handler is not called either, so SetUpdateFlag is not called while loading.
            updateDataPlugCheckBox.Checked = DataHelper.GetUpdateFlag();
            updateDataPlugCheckBox.CheckedChanged += updateDataPlugCheckBox_CheckedChanged;

            // Sources images
            jpgCheckBox.Checked = InnerServicesHelper.DataAccount.FirstSourceImageJPG;
            // Assigning Checked raises the box's handler when the state changes, and that handler
            // writes the same value back into DataAccount, so loading leaves the stored flags as
            // they were.
            gifCheckBox.Checked = InnerServicesHelper.DataAccount.FirstSourceImageGIF;
            pngCheckBox.Checked = InnerServicesHelper.DataAccount.FirstSourceImagePNG;

            // The second-source format flags are loaded even when that source is inactive;
            // EnableSecondImagesSource later only disables these boxes.
            jpgSecondSourceImageCheckBox.Checked = InnerServicesHelper.DataAccount.SecondSourceImageJPG;
            gifSecondSourceImageCheckBox.Checked = InnerServicesHelper.DataAccount.SecondSourceImageGIF;
            pngSecondSourceImageCheckBox.Checked = InnerServicesHelper.DataAccount.SecondSourceImagePNG;

            // The third-source format flags are loaded the same way and disabled later by
            // EnableThirdImagesSource when that source is inactive.
            jpgSourceImage3CheckBox.Checked = InnerServicesHelper.DataAccount.ThirdSourceImageJPG;
            gifSourceImage3CheckBox.Checked = InnerServicesHelper.DataAccount.ThirdSourceImageGIF;
            pngSourceImage3CheckBox.Checked = InnerServicesHelper.DataAccount.ThirdSourceImagePNG;

            // If the stored value matches the box's current state, CheckedChanged does not fire
            // and the Enable methods are not reached. That is why they are called explicitly near
            // the end.
            activateSecondImagesPathCheckBox.Checked = InnerServicesHelper.DataAccount.ActivateSecondImagesPath;
            activatedImage3PathCheckBox.Checked = InnerServicesHelper.DataAccount.ActivateThirdImagesPath;

            // The path labels are the working copy: the folder buttons change only the labels, and
            // the OK handler copies them back to DataAccount.
            firstSourceImagesPathLabel.Text = InnerServicesHelper.DataAccount.FirstSourceImagesPath;
            secondSourceImagesPathLabel.Text = InnerServicesHelper.DataAccount.SecondSourceImagesPath;
            sourceImages3PathLabel.Text = InnerServicesHelper.DataAccount.ThirdSourceImagesPath;

            // Reference paths are loaded on their own, separately from the source paths, so a
            // stored reference path can differ from its source folder.
            firstSourceImagesRefPathLabel.Text = InnerServicesHelper.DataAccount.FirstSourceImagesRefPath;
            secondSourceImagesRefPathLabel.Text = InnerServicesHelper.DataAccount.SecondSourceImagesRefPath;
            sourceImages3RefPathLabel.Text = InnerServicesHelper.DataAccount.ThirdSourceImagesRefPath;

            // Its handler writes the same value back to DataAccount when the state changes.
            checkImagesDirectoriesCheckBox.Checked = InnerServicesHelper.DataAccount.CheckDirectoriesImagesFiles;

            // Mot de passe
            passwordTextBox.Text = confirmPasswordTextBox.Text = InnerServicesHelper.DataAccount.Password;

            // Email d'erreurs
            emailSubjectTextBox.Text = InnerServicesHelper.DataAccount.EmailNotificationSubject;
            // The subject was set just above, so if this assignment turns notifications on, the
            // handler sees the stored subject and fills in the default only when that subject is
            // blank.
            emailNotificationsCheckBox.Checked = InnerServicesHelper.DataAccount.EmailNotification;

            // The stored value feeds both the shared IsDynamicImages flag and the check box in one
            // chain.
            Ox.Sys.OxServices.Helpers.General.IsDynamicImages = enableDynamicImagesoxCheckBox.Checked = InnerServicesHelper.DataAccount.EnableDynamicImages;
            // The choice is locked whenever images are already available in the database.
            enableDynamicImagesoxCheckBox.Enabled = !Ox.WinCRUDServices.Helpers.Misc.IsImagesAvailableInDb(InnerServicesHelper.Identity);

            // The box is shown only when DataApplicationHelper.IsDiscountRulesFile returns true,
            // but the stored value is loaded either way, so a hidden box keeps it.
            enableDiscountRulesFileCheckBox.Visible = DataApplicationHelper.IsDiscountRulesFile();
            enableDiscountRulesFileCheckBox.Checked = InnerServicesHelper.DataAccount.EnableDiscountRulesFile;

            // The backup interval is shown here and written back live by the NumericUpDown
            // handler. It is persisted by the Settings.Default.Save calls on OK.
            if (Settings.Default != null)
            {
                // Assigning the stored value raises ValueChanged when it differs, and the handler
                // writes the same whole number back into Settings.
                backupDaysIntervalNumericUpDown.Value = Settings.Default.BackupDaysInterval;

                // new DateTime(1,1,1) equals default(DateTime), so an unset date keeps the label
                // hidden.
                if (Settings.Default.BackupDate != new DateTime(1,1,1))
                {
                    // The label is shown only here, so the file line added below stays hidden when
                    // no date is stored.
                    lastbackupDateLabel.Visible = true;
                    // The "f" format gives the culture's long date followed by the short time.
                    lastbackupDateLabel.Text = SR.LastBackupDate.Format(Settings.Default.BackupDate.ToString("f"));
                }

                // The backup file line is appended even when no date was shown, in which case the
                // label stays hidden.
                if (!Settings.Default.BackupFile.IsNullOrEmptyOrWhiteSpace())
                {
                    // Two line breaks leave a blank line between the date text and the file text.
                    lastbackupDateLabel.Text += "\n\n";
                    lastbackupDateLabel.Text += SR.BackupFile.Format(Settings.Default.BackupFile);
                }
            }

            // This runs before the label visibility is read, so IsDynamicImagesEnabled reflects
            // the verified settings.
            Ox.WinApplicationServices.Helpers.Misc.VerifyDynamicImagesSettings(InnerServicesHelper.Identity);

            // The label is shown exactly when IsDynamicImagesEnabled returns true for the current
            // identity.
            dynamicImagesLabel.Visible = Ox.WinApplicationServices.Helpers.Misc.IsDynamicImagesEnabled(InnerServicesHelper.Identity);
            if (!dynamicImagesLabel.Visible)
            {
                // The check box is only ever hidden here, never shown, so it keeps its designer
                // visibility when the feature is enabled.
                enableDynamicImagesoxCheckBox.Visible = dynamicImagesLabel.Visible;
            }           

            // The save-mode grid is filled only when this tab page creates its handle, normally on
            // first display. If the page is removed or never shown, _SettingTransformationImage
            // stays null and the OK handler skips saving it.
            saveModeTabPage.HandleCreated += saveMode_HandleCreated;

            // Outside tech mode, the save-mode tab is hidden while dynamic images are on.
            if (!DataApplicationHelper.IsTechMode() &&
                InnerServicesHelper.DataAccount.EnableDynamicImages &&
                generalTabPage.TabPages.Contains(saveModeTabPage))
            {
                // Once removed, the page never creates its handle, so the grid is never loaded and
                // nothing is saved for it on OK.
                generalTabPage.TabPages.Remove(saveModeTabPage);
            }

            // In tech mode the tab stays while dynamic images are on, but the grid is read-only.
            saveModePropertyGrid.Enabled = !InnerServicesHelper.DataAccount.EnableDynamicImages;

            // In connector-list-only mode, every page except the general one is removed, along
            // with two general options. Only the connector list and the database and backup
            // settings remain.
            if (_ShowOnlyConnectorsListPage)
            {
                // Each removal checks Contains first, because the save-mode page may already have
                // been removed above.
                if (generalTabPage.TabPages.Contains(imageSourceFilesTabPage))
                {
                    generalTabPage.TabPages.Remove(imageSourceFilesTabPage);
                }

                if (generalTabPage.TabPages.Contains(imageSourceFiles2TabPage))
                {
                    generalTabPage.TabPages.Remove(imageSourceFiles2TabPage);
                }

                if (generalTabPage.TabPages.Contains(imageSourceFiles3TabPage))
                {
                    generalTabPage.TabPages.Remove(imageSourceFiles3TabPage);
                }

                if (generalTabPage.TabPages.Contains(saveModeTabPage))
                {
                    generalTabPage.TabPages.Remove(saveModeTabPage);
                }

                if (generalTabPage.TabPages.Contains(passwordTabPage))
                {
                    generalTabPage.TabPages.Remove(passwordTabPage);
                }

                if (generalTabPage.TabPages.Contains(notificationsErrorsTabPage))
                {
                    generalTabPage.TabPages.Remove(notificationsErrorsTabPage);
                }

                // Removing the two check boxes from the page only hides them; their values loaded
                // into DataAccount stay, and no handler runs.
                if (opGeneralTabPage.Controls.Contains(updateDataPlugCheckBox))
                {
                    opGeneralTabPage.Controls.Remove(updateDataPlugCheckBox);
                }

                if (opGeneralTabPage.Controls.Contains(checkImagesDirectoriesCheckBox))
                {
                    opGeneralTabPage.Controls.Remove(checkImagesDirectoriesCheckBox);
                }

                // The general page and the form caption take connector-selection texts from SR.
                opGeneralTabPage.Text = SR.ConnectorsListSelectionDescription;
                Text = SR.ConnectorsListSelectionTitle;
            }

            // These calls align the enabled state of the second and third sources with
            // DataAccount, whatever the check box events did.
            EnableSecondImagesSource();
            // These run last so they override any enabled state left by the activation check
            // boxes, including when their handlers never fired.
            EnableThirdImagesSource();
            
            // The starting folder is kept so the OK handler can tell whether the user changed it.
            _FolderPath = databaseFolderButtonEdit.Text = DataHelper.GetDataBasePath();
        }

        /// <summary>
        /// Permet de mettre à jour l'enregistrement de settings à une valeurs par défaut est setting non null.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void saveMode_HandleCreated(object sender, EventArgs e)
        {
            // If loading reports an error, the user is warned, but the extracted data is still
            // used and shown.
            using (var settingResult = SettingTransformationImage.BatchSettingTransformationImage(InnerServicesHelper.Identity.AccountId.ImagesTransformationSettingsPathFileName()))
            {
                // The warning has this form as its owner, and it does not stop loading.
                if (settingResult.IsError)
                {
                    MessageBox.Show(this, SR.ResetSettingsTransformationImages, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                
                // The extracted object outlives the using block, which disposes only the result
                // wrapper.
                _SettingTransformationImage = settingResult.ExtractData();

                // The property grid edits this object in place, so user changes sit in
                // _SettingTransformationImage until OK saves them. If the handle is created again,
                // the settings are read again from the file.
                saveModePropertyGrid.SelectedObject = _SettingTransformationImage.WrapGlobalSaveMode;
            }            
        }

        /// <summary>
        /// Permet de vérifier que le répertoire est existant
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        private bool VerifyFolderPath(string folderPath)
        {
            // An empty path counts as valid. Only a non-empty path to a folder that does not exist
            // is rejected, with a message.
            if (!STRUtils.IsNullOrEmpty(folderPath) && !System.IO.Directory.Exists(folderPath))
            {
                // Only the path is shown; the caller decides what a false result does.
                MessageBox.Show(SR.CheckFolderPath.Format(folderPath), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Returning false makes the OK handler keep the stored paths unchanged.
                return false;
            }
            return true;
        }

        /// <summary>
        /// An empty reference path is accepted. Otherwise it is rejected when STRUtils.Pos finds no
        /// match between the two strings and returns a negative value.
        /// </summary>
        private bool VerifyFolderRefPath(string folderPath, string folderRefPath)
        {
            // Pos is evaluated even for an empty reference path, but its result is ignored in that
            // case.
            int pos = STRUtils.Pos(folderPath, folderRefPath);

            // Both conditions must hold to reject: a non-empty reference path and a negative
            // position.
            if (!STRUtils.IsNullOrEmpty(folderRefPath) && (pos<0))
            {
                MessageBox.Show(SR.CheckFolderRefPath.Format(folderRefPath, folderPath), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the dialog. Any early return leaves the dialog open, and the finally block
        /// always restores the cursor.
        /// </summary>
        private void oxOkButton_Click(object sender, EventArgs e)
        {
            // The early returns below happen at different stages; anything already written to
            // DataAccount, Settings or the quick-connect state by that point is not rolled back.
            try
            {
                // When connectors are reported as not installed, the welcome form is shown first,
                // and Cancel there aborts the whole save.
                if (_ConnectorsNotInstalledHandlerList != null && InnerServicesHelperQuickConnect.ShowWelcomeForm(DataPlugQuickConnectStatesEnum.SageOM100NotInstalledPleaseSelectFirstAnotherConnectorStep, false, this) == DialogResult.Cancel)
                    return;

                // Vérifier que l'utilisateur connait sa sélection des connecteurs
                if (connectorsListUserControl.ConnectorsListValidateSelection())
                    OxApplication.CurrentApplication.ContextApplication.SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum.ConnectorSelectedFinished);

                // Pas le cas si ce ne sont que les lames de connecteurs qui sont affichées ...
                if(!_ShowOnlyConnectorsListPage)
                {
                    // The two entries are compared only if at least one is filled. If both are
                    // empty, an empty password is stored. The text boxes trim their content, so
                    // surrounding spaces never count.
                    if (!STRUtils.IsNullOrEmpty(passwordTextBox.Text) || !STRUtils.IsNullOrEmpty(confirmPasswordTextBox.Text))
                    {
                        // The comparison is ordinal and case-sensitive; both texts are already
                        // trimmed by their TextChanged handlers.
                        if (passwordTextBox.Text != confirmPasswordTextBox.Text)
                        {
                            // Returning here leaves the dialog open; the quick-connect state set
                            // above may already have changed.
                            MessageBox.Show(this, SR.PaswwordsDontMatch, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // The password goes into DataAccount now, but it is persisted only when
                    // SaveAccountData runs further down.
                    InnerServicesHelper.DataAccount.Password = passwordTextBox.Text;

                    // The wait cursor stays on through the saves below and is reset in the finally
                    // block, even on an early return or an exception.
                    Cursor = Cursors.WaitCursor;

                    // A failed folder check only leaves the stored paths as they were. The rest is
                    // still saved and the dialog still closes.
                    bool verifyFolders = false;

                    // Vérifier l'existence des répertoires des images
                    if (!VerifyFolderPath(firstSourceImagesPathLabel.Text) ||
                        (InnerServicesHelper.DataAccount.ActivateSecondImagesPath && !VerifyFolderPath(secondSourceImagesPathLabel.Text)) ||
                        (InnerServicesHelper.DataAccount.ActivateThirdImagesPath && !VerifyFolderPath(sourceImages3PathLabel.Text)))
                    {
                        // The || chain stops at the first failure, so at most one folder message
                        // is shown. Example: a missing first folder skips the checks for the
                        // second and third.
                        verifyFolders = true;
                    }

                    // Vérifier l'existence des références des répertoires des images
                    if (!VerifyFolderRefPath(firstSourceImagesPathLabel.Text, firstSourceImagesRefPathLabel.Text) ||
                        (InnerServicesHelper.DataAccount.ActivateSecondImagesPath && !VerifyFolderRefPath(secondSourceImagesPathLabel.Text, secondSourceImagesRefPathLabel.Text)) ||
                        (InnerServicesHelper.DataAccount.ActivateThirdImagesPath && !VerifyFolderRefPath(sourceImages3PathLabel.Text, sourceImages3RefPathLabel.Text)))
                    {
                        // The reference checks run even after a folder check failed, so a user can
                        // see both a folder and a reference-path message.
                        verifyFolders = true;
                    }

                    // The depth check and path copy run only when every active folder and
                    // reference path passed.
                    if (!verifyFolders)
                    {
                        // On remet les bon répertoire des images
                        InnerServicesHelper.VerifyDirectoryDepth(Text, firstSourceImagesPathLabel.Text);
                        // The activation check box state is passed for the second and third paths;
                        // the first path is always checked.
                        InnerServicesHelper.VerifyDirectoryDepth(Text, secondSourceImagesPathLabel.Text, activateSecondImagesPathCheckBox.Checked);
                        InnerServicesHelper.VerifyDirectoryDepth(Text, sourceImages3PathLabel.Text, activatedImage3PathCheckBox.Checked);

                        // All three source and reference paths are copied, including those of
                        // inactive sources.
                        InnerServicesHelper.DataAccount.FirstSourceImagesPath = firstSourceImagesPathLabel.Text;
                        InnerServicesHelper.DataAccount.SecondSourceImagesPath = secondSourceImagesPathLabel.Text;
                        InnerServicesHelper.DataAccount.ThirdSourceImagesPath = sourceImages3PathLabel.Text;

                        InnerServicesHelper.DataAccount.FirstSourceImagesRefPath = firstSourceImagesRefPathLabel.Text;
                        InnerServicesHelper.DataAccount.SecondSourceImagesRefPath = secondSourceImagesRefPathLabel.Text;
                        InnerServicesHelper.DataAccount.ThirdSourceImagesRefPath = sourceImages3RefPathLabel.Text;
                    }
                    // If either the server name or the table is missing, both are cleared
                    // together, so a half-filled pair is never kept.
                    if (InnerServicesHelper.DataAccount.SageSQLServerName.IsNullOrEmpty() ||
                        InnerServicesHelper.DataAccount.SageSQLDataTable.IsNullOrEmpty())
                    {
                        // The chained assignment writes an empty string to both properties at
                        // once.
                        InnerServicesHelper.DataAccount.SageSQLServerName = InnerServicesHelper.DataAccount.SageSQLDataTable = "";
                    }

                    // Settings is saved here and again after SaveAccountData, so the backup
                    // interval is stored even if the later account save throws.
                    Settings.Default.Save();

                    // Notification des erreurs par email ...
                    InnerServicesHelper.DataAccount.EmailNotification = emailNotificationsCheckBox.Checked;
                    // The subject is taken from the text box whether or not notifications are on.
                    InnerServicesHelper.DataAccount.EmailNotificationSubject = emailSubjectTextBox.Text;
                    // A blank subject falls back to the default subject text.
                    if (InnerServicesHelper.DataAccount.EmailNotificationSubject.IsNullOrEmptyOrWhiteSpace()) InnerServicesHelper.DataAccount.EmailNotificationSubject = SR.EmailSubject;

                    // This persists the account data, including values the check box handlers
                    // changed live while the dialog was open.
                    InnerServicesHelper.SaveAccountData();
                    // A second save right after the account data, so settings changed by
                    // SaveAccountData are persisted too.
                    Settings.Default.Save();

                    // Mode sauvegarde des images transformées : 
                    if (_SettingTransformationImage != null)
                    {
                        // Writes to the same file name that saveMode_HandleCreated read from,
                        // built from the account ID.
                        var saveSettingResult = _SettingTransformationImage.SaveSettingTransformationImage(InnerServicesHelper.Identity.AccountId.ImagesTransformationSettingsPathFileName());
                        // A failed save shows the error details but does not stop the dialog from
                        // closing.
                        if (saveSettingResult.IsError)
                        {
                            // Erreur non bloquante
                            MessageBox.Show(this, saveSettingResult.ErrorDetails, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }

                // The database folder is checked in both modes. A missing folder keeps the dialog
                // open.
                if (!STRUtils.IsNullOrEmpty(databaseFolderButtonEdit.Text) && !System.IO.Directory.Exists(databaseFolderButtonEdit.Text))
                {
                    // In the full mode, every setting above is already saved, so returning here
                    // keeps those changes and only leaves the dialog open.
                    MessageBox.Show(SR.CheckDataBaseFolderPath.Format(databaseFolderButtonEdit.Text), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The user can correct the folder and press OK again, which repeats the saves
                    // above.
                    return;
                }
                
                // A changed folder is applied only through the backup wizard. Answering No leaves
                // the stored path unchanged and the dialog closes. Cancelling the wizard keeps the
                // dialog open.
                if (databaseFolderButtonEdit.Text != _FolderPath && MessageBox.Show(this, SR.ChangeFolderDataWarning.Format(_FolderPath, databaseFolderButtonEdit.Text), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // The wizard is disposed when the block ends, whatever it returns.
                    using (var backupDataWizardForm = new BackupDataWizard())
                    {
                        // Only an OK result from the wizard applies the new path; any other result
                        // goes to the return below.
                        DialogResult result = backupDataWizardForm.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            // The new path takes effect through a restart of the application.
                            DataHelper.SetDataBasePath(databaseFolderButtonEdit.Text);
                            // The restart message is owned by this form and shown before
                            // OxApplication.Restart is called.
                            MessageBox.Show(this, SR.ApplicationRestart, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // The new path was written by SetDataBasePath just before this call.
                            OxApplication.Restart();
                        }
                        else
                        {
                            // Settings already saved above stay saved, and the database path is
                            // unchanged.
                            return;
                        }
                    }
                }

                // Close is called before DialogResult is set to OK.
                Close();
                // DialogResult is set only on this path; any earlier return leaves it unset.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends up here; the dialog stays open and
                // whatever was saved before the throw stays saved.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // This runs on every exit, including the early returns above.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancel does not undo values the check box and interval handlers already wrote to
        /// DataAccount and Settings.
        /// </summary>
        private void oxCancelButton_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here.
            Close();
        }

        /// <summary>
        /// Choosing a new source folder also resets its reference path to the same folder.
        /// </summary>
        private void secondImagesPathButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current path, or on an empty selection when no path is set.
            folderBrowserDialog.SelectedPath = secondSourceImagesPathLabel.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the label changes here; DataAccount gets the new path on OK.
                secondSourceImagesPathLabel.Text = folderBrowserDialog.SelectedPath;
                // Overwriting the reference path with the new folder keeps the pair consistent for
                // VerifyFolderRefPath on OK.
                secondSourceImagesRefPathLabel.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Each format handler like this one writes straight into DataAccount on every change, and
        /// the value is persisted by SaveAccountData on OK.
        /// </summary>
        private void jpgSecondSourceImageCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            InnerServicesHelper.DataAccount.SecondSourceImageJPG = jpgSecondSourceImageCheckBox.Checked;
        }

        private void gifSecondSourceImageCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            InnerServicesHelper.DataAccount.SecondSourceImageGIF = gifSecondSourceImageCheckBox.Checked;
        }

        private void pngSecondSourceImageCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            InnerServicesHelper.DataAccount.SecondSourceImagePNG = pngSecondSourceImageCheckBox.Checked;
        }

        private void jpgCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            InnerServicesHelper.DataAccount.FirstSourceImageJPG = jpgCheckBox.Checked;
        }

        private void gifCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            InnerServicesHelper.DataAccount.FirstSourceImageGIF = gifCheckBox.Checked;
        }

        private void pngCheckBox_CheckedChanged_1(object sender, EventArgs e)
        {
            InnerServicesHelper.DataAccount.FirstSourceImagePNG = pngCheckBox.Checked;
        }

        /// <summary>
        /// Every control for the second source follows the stored activation flag.
        /// </summary>
        void EnableSecondImagesSource()
        {
            // The enabled state comes from DataAccount, not from the check box, so callers must
            // update DataAccount first. The activation check box itself is never disabled.
            secondImagesPathButton.Enabled = InnerServicesHelper.DataAccount.ActivateSecondImagesPath;
            jpgSecondSourceImageCheckBox.Enabled = InnerServicesHelper.DataAccount.ActivateSecondImagesPath;
            gifSecondSourceImageCheckBox.Enabled = InnerServicesHelper.DataAccount.ActivateSecondImagesPath;
            pngSecondSourceImageCheckBox.Enabled = InnerServicesHelper.DataAccount.ActivateSecondImagesPath;
            includeSecondFormatImagesLabel.Enabled = InnerServicesHelper.DataAccount.ActivateSecondImagesPath;
            secondSourceImagesRefPathLabel.Enabled = InnerServicesHelper.DataAccount.ActivateSecondImagesPath;
            secondSourceImagesRefPathButton.Enabled = InnerServicesHelper.DataAccount.ActivateSecondImagesPath;
            secondSourceImagesPathLabel.Enabled = InnerServicesHelper.DataAccount.ActivateSecondImagesPath;
        }

        private void activateSecondImagesPathCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // DataAccount is updated before EnableSecondImagesSource runs, because that method
            // reads the stored flag.
            InnerServicesHelper.DataAccount.ActivateSecondImagesPath = activateSecondImagesPathCheckBox.Checked;
            EnableSecondImagesSource();
        }

        /// <summary>
        /// Every control for the third source follows the stored activation flag.
        /// </summary>
        void EnableThirdImagesSource()
        {
            // As for the second source, each third-source control follows
            // DataAccount.ActivateThirdImagesPath.
            sourceImages3PathButton.Enabled = InnerServicesHelper.DataAccount.ActivateThirdImagesPath;
            jpgSourceImage3CheckBox.Enabled = InnerServicesHelper.DataAccount.ActivateThirdImagesPath;
            gifSourceImage3CheckBox.Enabled = InnerServicesHelper.DataAccount.ActivateThirdImagesPath;
            pngSourceImage3CheckBox.Enabled = InnerServicesHelper.DataAccount.ActivateThirdImagesPath;
            includeImages3FormatLabel.Enabled = InnerServicesHelper.DataAccount.ActivateThirdImagesPath;
            sourceImages3RefPathLabel.Enabled = InnerServicesHelper.DataAccount.ActivateThirdImagesPath;
            sourceImages3RefPathButton.Enabled = InnerServicesHelper.DataAccount.ActivateThirdImagesPath;
            sourceImages3PathLabel.Enabled = InnerServicesHelper.DataAccount.ActivateThirdImagesPath;
        }

        private void checkImagesDirectoriesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Written straight into DataAccount, so the value takes effect before OK.
            InnerServicesHelper.DataAccount.CheckDirectoriesImagesFiles = checkImagesDirectoriesCheckBox.Checked;
        }

        /// <summary>
        /// Choosing a new source folder also resets its reference path to the same folder.
        /// </summary>
        private void firstSourceImagesPathButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current first source path.
            folderBrowserDialog.SelectedPath = firstSourceImagesPathLabel.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The label changes only in the dialog; DataAccount is updated on OK once every
                // check passes.
                firstSourceImagesPathLabel.Text = folderBrowserDialog.SelectedPath;
                firstSourceImagesRefPathLabel.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void firstSourceImagesRefPathButton_Click(object sender, EventArgs e)
        {
            // Only the reference path changes, so it can point outside its source folder;
            // VerifyFolderRefPath catches that on OK.
            folderBrowserDialog.SelectedPath = firstSourceImagesRefPathLabel.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                firstSourceImagesRefPathLabel.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void secondSourceImagesRefPathButton_Click(object sender, EventArgs e)
        {
            // Opens on the current second reference path; the source path is left alone.
            folderBrowserDialog.SelectedPath = secondSourceImagesRefPathLabel.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                secondSourceImagesRefPathLabel.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void updateDataPlugCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is written through DataHelper at once, not on OK, so Cancel does not undo
            // it.
            DataHelper.SetUpdateFlag(updateDataPlugCheckBox.Checked);
        }

        /// <summary>
        /// Only calls the base class; loading does not happen here.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Wired to the form's Load event but empty; all loading runs from the connector list's
        /// Load event.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
        }

        private void activatedImage3PathCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // DataAccount is updated first because EnableThirdImagesSource reads the stored flag.
            InnerServicesHelper.DataAccount.ActivateThirdImagesPath = activatedImage3PathCheckBox.Checked;
            EnableThirdImagesSource();
        }

        /// <summary>
        /// Choosing a new source folder also resets its reference path to the same folder.
        /// </summary>
        private void Image3PathButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current third source path.
            folderBrowserDialog.SelectedPath = sourceImages3PathLabel.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                sourceImages3PathLabel.Text = folderBrowserDialog.SelectedPath;
                // As with the other sources, choosing a folder resets the reference path to that
                // folder.
                sourceImages3RefPathLabel.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void sourceImages3RefPathButton_Click(object sender, EventArgs e)
        {
            // Only the third reference path changes here.
            folderBrowserDialog.SelectedPath = sourceImages3RefPathLabel.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                sourceImages3RefPathLabel.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void jpgSourceImage3CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Third-source format flags go straight into DataAccount, like the first and second
            // ones.
            InnerServicesHelper.DataAccount.ThirdSourceImageJPG = jpgSourceImage3CheckBox.Checked;
        }

        private void gifSourceImage3CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            InnerServicesHelper.DataAccount.ThirdSourceImageGIF = gifSourceImage3CheckBox.Checked;
        }

        private void pngSourceImage3CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            InnerServicesHelper.DataAccount.ThirdSourceImagePNG = pngSourceImage3CheckBox.Checked;
        }

        /// <summary>
        /// The text is trimmed as it is typed, so the OK comparison sees trimmed values. Writing
        /// back a string that did not change does not raise the event again.
        /// </summary>
        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            // Example: typing a trailing space gives "ab " , which becomes "ab" at once, so a
            // password can never start or end with spaces.
            passwordTextBox.Text = passwordTextBox.Text.Trim();
        }

        private void confirmPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            // Trimmed the same way as the first box, so the two compare equal in the OK handler.
            confirmPasswordTextBox.Text = confirmPasswordTextBox.Text.Trim();
        }

        /// <summary>
        /// The subject field is usable only while notifications are on. Turning them on with a
        /// blank subject fills in the default.
        /// </summary>
        private void emailNotificationsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The label and the text box are enabled together and follow the check box.
            emailSubjectTextBox.Enabled = emailSubjectLabel.Enabled = emailNotificationsCheckBox.Checked;

            if (emailNotificationsCheckBox.Checked && emailSubjectTextBox.Text.IsNullOrEmptyOrWhiteSpace())
            {
                // Setting the default here also means the OK handler rarely needs its own
                // blank-subject fallback.
                emailSubjectTextBox.Text = SR.EmailSubject;
            }
        }

        /// <summary>
        /// Example: a value of 7.9 is stored as 7.
        /// </summary>
        private void backupDaysIntervalNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The value is cast from decimal to int, which drops any fraction, and goes straight
            // into Settings.
            Settings.Default.BackupDaysInterval = (int)backupDaysIntervalNumericUpDown.Value;
        }

        private void databaseFolderButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // With an empty field, the dialog keeps its previously selected path.
            if(!databaseFolderButtonEdit.Text.IsNullOrEmpty())
            {
                // The dialog opens on the current database folder only when the field is
                // non-empty.
                folderBrowserDialog.SelectedPath = databaseFolderButtonEdit.Text;
            }

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the field changes; the OK handler checks the folder and compares it with
                // _FolderPath.
                databaseFolderButtonEdit.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void enableDynamicImagesoxCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Written straight into DataAccount, so the choice takes effect before OK and is not
            // undone by Cancel.
            InnerServicesHelper.DataAccount.EnableDynamicImages = enableDynamicImagesoxCheckBox.Checked;
        }

        private void enableDiscountRulesFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Written straight into DataAccount even while the box is hidden, such as when loading
            // sets it.
            InnerServicesHelper.DataAccount.EnableDiscountRulesFile = enableDiscountRulesFileCheckBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds syncScheduleTaskComponent, and then
            // lets the base form dispose its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, applies the localized resources from the form's resource file and
        /// wires the event handlers. Layout and ISupportInitialize stay suspended until the end, so
        /// the controls are configured before any layout pass runs. The tab pages are added in a
        /// fixed order, with the general page selected.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettings));
            opGeneralTabPage = new DevExpress.XtraTab.XtraTabPage();
            enableDiscountRulesFileCheckBox = new OxCheckBox();
            enableDynamicImagesoxCheckBox = new OxCheckBox();
            dynamicImagesLabel = new OxLabel();
            oxLabel5 = new OxLabel();
            databaseFolderButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            label4 = new Label();
            lastbackupDateLabel = new OxLabel();
            label3 = new Label();
            backupDaysIntervalNumericUpDown = new OxNumericUpDown();
            connectorsListUserControl = new ConnectorsListUserControl();
            updateDataPlugCheckBox = new OxCheckBox();
            checkImagesDirectoriesCheckBox = new OxCheckBox();
            generalTabPage = new DevExpress.XtraTab.XtraTabControl();
            imageSourceFilesTabPage = new DevExpress.XtraTab.XtraTabPage();
            oxGroupBox3 = new OxGroupBox();
            firstSourceImagesRefPathLabel = new Label();
            firstSourceImagesRefPathButton = new OxButton();
            oxLabel8 = new OxLabel();
            firstSourceImagesPathButton = new OxButton();
            pngCheckBox = new OxCheckBox();
            firstSourceImagesPathLabel = new Label();
            gifCheckBox = new OxCheckBox();
            jpgCheckBox = new OxCheckBox();
            imageSourceFiles2TabPage = new DevExpress.XtraTab.XtraTabPage();
            oxGroupBox1 = new OxGroupBox();
            secondSourceImagesRefPathLabel = new Label();
            secondSourceImagesRefPathButton = new OxButton();
            activateSecondImagesPathCheckBox = new OxCheckBox();
            includeSecondFormatImagesLabel = new OxLabel();
            secondImagesPathButton = new OxButton();
            pngSecondSourceImageCheckBox = new OxCheckBox();
            secondSourceImagesPathLabel = new Label();
            gifSecondSourceImageCheckBox = new OxCheckBox();
            jpgSecondSourceImageCheckBox = new OxCheckBox();
            imageSourceFiles3TabPage = new DevExpress.XtraTab.XtraTabPage();
            oxGroupBox2 = new OxGroupBox();
            sourceImages3RefPathLabel = new Label();
            sourceImages3RefPathButton = new OxButton();
            activatedImage3PathCheckBox = new OxCheckBox();
            includeImages3FormatLabel = new OxLabel();
            sourceImages3PathButton = new OxButton();
            pngSourceImage3CheckBox = new OxCheckBox();
            sourceImages3PathLabel = new Label();
            gifSourceImage3CheckBox = new OxCheckBox();
            jpgSourceImage3CheckBox = new OxCheckBox();
            saveModeTabPage = new DevExpress.XtraTab.XtraTabPage();
            saveModePropertyGrid = new OxPropertyGrid();
            passwordTabPage = new DevExpress.XtraTab.XtraTabPage();
            confirmPasswordTextBox = new OxTextBox();
            oxLabel4 = new OxLabel();
            passwordTextBox = new OxTextBox();
            oxLabel3 = new OxLabel();
            notificationsErrorsTabPage = new DevExpress.XtraTab.XtraTabPage();
            label2 = new Label();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            emailSubjectLabel = new Label();
            emailSubjectTextBox = new TextBox();
            emailNotificationsCheckBox = new CheckBox();
            okButton = new OxButton();
            cancelButton = new OxButton();
            oxLabel1 = new OxLabel();
            folderBrowserDialog = new FolderBrowserDialog();
            oxLabel2 = new OxLabel();
            button1 = new OxButton();
            oxCheckBox1 = new OxCheckBox();
            label1 = new Label();
            oxCheckBox2 = new OxCheckBox();
            oxCheckBox3 = new OxCheckBox();
            syncScheduleTaskComponent = new SyncScheduleTaskComponent(components);
            jpgThirdSourceImageCheckBox = new OxCheckBox();
            gifThirdSourceImageCheckBox = new OxCheckBox();
            thirdSourceImagesPathLabel = new Label();
            pngThirdSourceImageCheckBox = new OxCheckBox();
            thirdSourceImagesPathButton = new OxButton();
            includeThirdFormatImagesLabel = new OxLabel();
            activateThirdImagesPathCheckBox = new OxCheckBox();
            thirdSourceImagesRefPathButton = new OxButton();
            thirdSourceImagesRefPathLabel = new Label();
            oxPictureBox1 = new OxPictureBox();
            opGeneralTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(databaseFolderButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(backupDaysIntervalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(generalTabPage)).BeginInit();
            generalTabPage.SuspendLayout();
            imageSourceFilesTabPage.SuspendLayout();
            oxGroupBox3.SuspendLayout();
            imageSourceFiles2TabPage.SuspendLayout();
            oxGroupBox1.SuspendLayout();
            imageSourceFiles3TabPage.SuspendLayout();
            oxGroupBox2.SuspendLayout();
            saveModeTabPage.SuspendLayout();
            passwordTabPage.SuspendLayout();
            notificationsErrorsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(syncScheduleTaskComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(oxPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();

            // opGeneralTabPage
            opGeneralTabPage.Appearance.PageClient.BackColor = (System.Drawing.Color)resources.GetObject("opGeneralTabPage.Appearance.PageClient.BackColor");
            opGeneralTabPage.Appearance.PageClient.Options.UseBackColor = true;
            opGeneralTabPage.Controls.Add(enableDiscountRulesFileCheckBox);
            opGeneralTabPage.Controls.Add(enableDynamicImagesoxCheckBox);
            opGeneralTabPage.Controls.Add(dynamicImagesLabel);
            opGeneralTabPage.Controls.Add(oxLabel5);
            opGeneralTabPage.Controls.Add(databaseFolderButtonEdit);
            opGeneralTabPage.Controls.Add(groupControl2);
            opGeneralTabPage.Controls.Add(connectorsListUserControl);
            opGeneralTabPage.Controls.Add(updateDataPlugCheckBox);
            opGeneralTabPage.Controls.Add(checkImagesDirectoriesCheckBox);
            opGeneralTabPage.Name = "opGeneralTabPage";
            resources.ApplyResources(opGeneralTabPage, "opGeneralTabPage");

            // enableDiscountRulesFileCheckBox
            resources.ApplyResources(enableDiscountRulesFileCheckBox, "enableDiscountRulesFileCheckBox");
            enableDiscountRulesFileCheckBox.BackColor = System.Drawing.Color.Transparent;
            enableDiscountRulesFileCheckBox.Name = "enableDiscountRulesFileCheckBox";
            enableDiscountRulesFileCheckBox.UseVisualStyleBackColor = false;
            enableDiscountRulesFileCheckBox.CheckedChanged += enableDiscountRulesFileCheckBox_CheckedChanged;

            // enableDynamicImagesoxCheckBox
            resources.ApplyResources(enableDynamicImagesoxCheckBox, "enableDynamicImagesoxCheckBox");
            enableDynamicImagesoxCheckBox.BackColor = System.Drawing.Color.Transparent;
            enableDynamicImagesoxCheckBox.Name = "enableDynamicImagesoxCheckBox";
            enableDynamicImagesoxCheckBox.UseVisualStyleBackColor = false;
            enableDynamicImagesoxCheckBox.CheckedChanged += enableDynamicImagesoxCheckBox_CheckedChanged;

            // dynamicImagesLabel
            resources.ApplyResources(dynamicImagesLabel, "dynamicImagesLabel");
            dynamicImagesLabel.ForeColor = System.Drawing.Color.Blue;
            dynamicImagesLabel.Name = "dynamicImagesLabel";

            // oxLabel5
            resources.ApplyResources(oxLabel5, "oxLabel5");
            oxLabel5.Name = "oxLabel5";

            // databaseFolderButtonEdit
            resources.ApplyResources(databaseFolderButtonEdit, "databaseFolderButtonEdit");
            databaseFolderButtonEdit.Name = "databaseFolderButtonEdit";
            databaseFolderButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            databaseFolderButtonEdit.ButtonClick += databaseFolderButtonEdit_ButtonClick;

            // groupControl2
            groupControl2.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("groupControl2.Appearance.BackColor");
            groupControl2.Appearance.Options.UseBackColor = true;
            groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            groupControl2.Controls.Add(label4);
            groupControl2.Controls.Add(lastbackupDateLabel);
            groupControl2.Controls.Add(label3);
            groupControl2.Controls.Add(backupDaysIntervalNumericUpDown);
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Name = "groupControl2";

            // label4
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";

            // lastbackupDateLabel
            lastbackupDateLabel.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(lastbackupDateLabel, "lastbackupDateLabel");
            lastbackupDateLabel.Name = "lastbackupDateLabel";

            // label3
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";

            // backupDaysIntervalNumericUpDown
            resources.ApplyResources(backupDaysIntervalNumericUpDown, "backupDaysIntervalNumericUpDown");
            backupDaysIntervalNumericUpDown.Name = "backupDaysIntervalNumericUpDown";
            backupDaysIntervalNumericUpDown.ValueChanged += backupDaysIntervalNumericUpDown_ValueChanged;

            // connectorsListUserControl
            resources.ApplyResources(connectorsListUserControl, "connectorsListUserControl");
            connectorsListUserControl.Name = "connectorsListUserControl";
            connectorsListUserControl.Load += connectorsListUserControl_Load;

            // updateDataPlugCheckBox
            resources.ApplyResources(updateDataPlugCheckBox, "updateDataPlugCheckBox");
            updateDataPlugCheckBox.BackColor = System.Drawing.Color.Transparent;
            updateDataPlugCheckBox.Name = "updateDataPlugCheckBox";
            updateDataPlugCheckBox.UseVisualStyleBackColor = false;
            updateDataPlugCheckBox.CheckedChanged += updateDataPlugCheckBox_CheckedChanged;

            // checkImagesDirectoriesCheckBox
            resources.ApplyResources(checkImagesDirectoriesCheckBox, "checkImagesDirectoriesCheckBox");
            checkImagesDirectoriesCheckBox.Name = "checkImagesDirectoriesCheckBox";
            checkImagesDirectoriesCheckBox.UseVisualStyleBackColor = true;
            checkImagesDirectoriesCheckBox.CheckedChanged += checkImagesDirectoriesCheckBox_CheckedChanged;

            // generalTabPage
            resources.ApplyResources(generalTabPage, "generalTabPage");
            generalTabPage.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            generalTabPage.Name = "generalTabPage";
            generalTabPage.SelectedTabPage = opGeneralTabPage;
            generalTabPage.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { opGeneralTabPage, imageSourceFilesTabPage, imageSourceFiles2TabPage, imageSourceFiles3TabPage, saveModeTabPage, passwordTabPage, notificationsErrorsTabPage });

            // imageSourceFilesTabPage
            imageSourceFilesTabPage.Appearance.PageClient.BackColor = (System.Drawing.Color)resources.GetObject("imageSourceFilesTabPage.Appearance.PageClient.BackColor");
            imageSourceFilesTabPage.Appearance.PageClient.Options.UseBackColor = true;
            imageSourceFilesTabPage.Controls.Add(oxGroupBox3);
            imageSourceFilesTabPage.Name = "imageSourceFilesTabPage";
            resources.ApplyResources(imageSourceFilesTabPage, "imageSourceFilesTabPage");

            // oxGroupBox3
            oxGroupBox3.Controls.Add(firstSourceImagesRefPathLabel);
            oxGroupBox3.Controls.Add(firstSourceImagesRefPathButton);
            oxGroupBox3.Controls.Add(oxLabel8);
            oxGroupBox3.Controls.Add(firstSourceImagesPathButton);
            oxGroupBox3.Controls.Add(pngCheckBox);
            oxGroupBox3.Controls.Add(firstSourceImagesPathLabel);
            oxGroupBox3.Controls.Add(gifCheckBox);
            oxGroupBox3.Controls.Add(jpgCheckBox);
            oxGroupBox3.CurrentIndex = 0;
            resources.ApplyResources(oxGroupBox3, "oxGroupBox3");
            oxGroupBox3.Name = "oxGroupBox3";
            oxGroupBox3.TabStop = false;

            // firstSourceImagesRefPathLabel
            firstSourceImagesRefPathLabel.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(firstSourceImagesRefPathLabel, "firstSourceImagesRefPathLabel");
            firstSourceImagesRefPathLabel.Name = "firstSourceImagesRefPathLabel";

            // firstSourceImagesRefPathButton
            firstSourceImagesRefPathButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            firstSourceImagesRefPathButton.Cursor = Cursors.Hand;
            resources.ApplyResources(firstSourceImagesRefPathButton, "firstSourceImagesRefPathButton");
            firstSourceImagesRefPathButton.Name = "firstSourceImagesRefPathButton";
            firstSourceImagesRefPathButton.UseVisualStyleBackColor = true;
            firstSourceImagesRefPathButton.Click += firstSourceImagesRefPathButton_Click;

            // oxLabel8
            resources.ApplyResources(oxLabel8, "oxLabel8");
            oxLabel8.Name = "oxLabel8";

            // firstSourceImagesPathButton
            firstSourceImagesPathButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            firstSourceImagesPathButton.Cursor = Cursors.Hand;
            resources.ApplyResources(firstSourceImagesPathButton, "firstSourceImagesPathButton");
            firstSourceImagesPathButton.Name = "firstSourceImagesPathButton";
            firstSourceImagesPathButton.UseVisualStyleBackColor = true;
            firstSourceImagesPathButton.Click += firstSourceImagesPathButton_Click;

            // pngCheckBox
            resources.ApplyResources(pngCheckBox, "pngCheckBox");
            pngCheckBox.Name = "pngCheckBox";
            pngCheckBox.UseVisualStyleBackColor = true;
            pngCheckBox.CheckedChanged += pngCheckBox_CheckedChanged_1;

            // firstSourceImagesPathLabel
            firstSourceImagesPathLabel.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(firstSourceImagesPathLabel, "firstSourceImagesPathLabel");
            firstSourceImagesPathLabel.Name = "firstSourceImagesPathLabel";

            // gifCheckBox
            resources.ApplyResources(gifCheckBox, "gifCheckBox");
            gifCheckBox.Name = "gifCheckBox";
            gifCheckBox.UseVisualStyleBackColor = true;
            gifCheckBox.CheckedChanged += gifCheckBox_CheckedChanged_1;

            // jpgCheckBox
            resources.ApplyResources(jpgCheckBox, "jpgCheckBox");
            jpgCheckBox.Name = "jpgCheckBox";
            jpgCheckBox.UseVisualStyleBackColor = true;
            jpgCheckBox.CheckedChanged += jpgCheckBox_CheckedChanged_1;

            // imageSourceFiles2TabPage
            imageSourceFiles2TabPage.Appearance.PageClient.BackColor = (System.Drawing.Color)resources.GetObject("imageSourceFiles2TabPage.Appearance.PageClient.BackColor");
            imageSourceFiles2TabPage.Appearance.PageClient.Options.UseBackColor = true;
            imageSourceFiles2TabPage.Controls.Add(oxGroupBox1);
            imageSourceFiles2TabPage.Name = "imageSourceFiles2TabPage";
            resources.ApplyResources(imageSourceFiles2TabPage, "imageSourceFiles2TabPage");

            // oxGroupBox1
            oxGroupBox1.BackColor = System.Drawing.Color.Transparent;
            oxGroupBox1.Controls.Add(secondSourceImagesRefPathLabel);
            oxGroupBox1.Controls.Add(secondSourceImagesRefPathButton);
            oxGroupBox1.Controls.Add(activateSecondImagesPathCheckBox);
            oxGroupBox1.Controls.Add(includeSecondFormatImagesLabel);
            oxGroupBox1.Controls.Add(secondImagesPathButton);
            oxGroupBox1.Controls.Add(pngSecondSourceImageCheckBox);
            oxGroupBox1.Controls.Add(secondSourceImagesPathLabel);
            oxGroupBox1.Controls.Add(gifSecondSourceImageCheckBox);
            oxGroupBox1.Controls.Add(jpgSecondSourceImageCheckBox);
            oxGroupBox1.CurrentIndex = 0;
            oxGroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(oxGroupBox1, "oxGroupBox1");
            oxGroupBox1.Name = "oxGroupBox1";
            oxGroupBox1.TabStop = false;

            // secondSourceImagesRefPathLabel
            secondSourceImagesRefPathLabel.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(secondSourceImagesRefPathLabel, "secondSourceImagesRefPathLabel");
            secondSourceImagesRefPathLabel.Name = "secondSourceImagesRefPathLabel";

            // secondSourceImagesRefPathButton
            secondSourceImagesRefPathButton.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("secondSourceImagesRefPathButton.Appearance.ForeColor");
            secondSourceImagesRefPathButton.Appearance.Options.UseForeColor = true;
            secondSourceImagesRefPathButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            secondSourceImagesRefPathButton.Cursor = Cursors.Hand;
            resources.ApplyResources(secondSourceImagesRefPathButton, "secondSourceImagesRefPathButton");
            secondSourceImagesRefPathButton.Name = "secondSourceImagesRefPathButton";
            secondSourceImagesRefPathButton.UseVisualStyleBackColor = true;
            secondSourceImagesRefPathButton.Click += secondSourceImagesRefPathButton_Click;

            // activateSecondImagesPathCheckBox
            resources.ApplyResources(activateSecondImagesPathCheckBox, "activateSecondImagesPathCheckBox");
            activateSecondImagesPathCheckBox.BackColor = System.Drawing.Color.White;
            activateSecondImagesPathCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            activateSecondImagesPathCheckBox.Name = "activateSecondImagesPathCheckBox";
            activateSecondImagesPathCheckBox.UseVisualStyleBackColor = false;
            activateSecondImagesPathCheckBox.CheckedChanged += activateSecondImagesPathCheckBox_CheckedChanged;

            // includeSecondFormatImagesLabel
            resources.ApplyResources(includeSecondFormatImagesLabel, "includeSecondFormatImagesLabel");
            includeSecondFormatImagesLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            includeSecondFormatImagesLabel.Name = "includeSecondFormatImagesLabel";

            // secondImagesPathButton
            secondImagesPathButton.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("secondImagesPathButton.Appearance.ForeColor");
            secondImagesPathButton.Appearance.Options.UseForeColor = true;
            secondImagesPathButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            secondImagesPathButton.Cursor = Cursors.Hand;
            resources.ApplyResources(secondImagesPathButton, "secondImagesPathButton");
            secondImagesPathButton.Name = "secondImagesPathButton";
            secondImagesPathButton.UseVisualStyleBackColor = true;
            secondImagesPathButton.Click += secondImagesPathButton_Click;

            // pngSecondSourceImageCheckBox
            resources.ApplyResources(pngSecondSourceImageCheckBox, "pngSecondSourceImageCheckBox");
            pngSecondSourceImageCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            pngSecondSourceImageCheckBox.Name = "pngSecondSourceImageCheckBox";
            pngSecondSourceImageCheckBox.UseVisualStyleBackColor = true;
            pngSecondSourceImageCheckBox.CheckedChanged += pngSecondSourceImageCheckBox_CheckedChanged_1;

            // secondSourceImagesPathLabel
            secondSourceImagesPathLabel.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(secondSourceImagesPathLabel, "secondSourceImagesPathLabel");
            secondSourceImagesPathLabel.Name = "secondSourceImagesPathLabel";

            // gifSecondSourceImageCheckBox
            resources.ApplyResources(gifSecondSourceImageCheckBox, "gifSecondSourceImageCheckBox");
            gifSecondSourceImageCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            gifSecondSourceImageCheckBox.Name = "gifSecondSourceImageCheckBox";
            gifSecondSourceImageCheckBox.UseVisualStyleBackColor = true;
            gifSecondSourceImageCheckBox.CheckedChanged += gifSecondSourceImageCheckBox_CheckedChanged_1;

            // jpgSecondSourceImageCheckBox
            resources.ApplyResources(jpgSecondSourceImageCheckBox, "jpgSecondSourceImageCheckBox");
            jpgSecondSourceImageCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            jpgSecondSourceImageCheckBox.Name = "jpgSecondSourceImageCheckBox";
            jpgSecondSourceImageCheckBox.UseVisualStyleBackColor = true;
            jpgSecondSourceImageCheckBox.CheckedChanged += jpgSecondSourceImageCheckBox_CheckedChanged_1;

            // imageSourceFiles3TabPage
            imageSourceFiles3TabPage.Appearance.PageClient.BackColor = (System.Drawing.Color)resources.GetObject("imageSourceFiles3TabPage.Appearance.PageClient.BackColor");
            imageSourceFiles3TabPage.Appearance.PageClient.Options.UseBackColor = true;
            imageSourceFiles3TabPage.Controls.Add(oxGroupBox2);
            imageSourceFiles3TabPage.Name = "imageSourceFiles3TabPage";
            resources.ApplyResources(imageSourceFiles3TabPage, "imageSourceFiles3TabPage");

            // oxGroupBox2
            oxGroupBox2.BackColor = System.Drawing.Color.Transparent;
            oxGroupBox2.Controls.Add(sourceImages3RefPathLabel);
            oxGroupBox2.Controls.Add(sourceImages3RefPathButton);
            oxGroupBox2.Controls.Add(activatedImage3PathCheckBox);
            oxGroupBox2.Controls.Add(includeImages3FormatLabel);
            oxGroupBox2.Controls.Add(sourceImages3PathButton);
            oxGroupBox2.Controls.Add(pngSourceImage3CheckBox);
            oxGroupBox2.Controls.Add(sourceImages3PathLabel);
            oxGroupBox2.Controls.Add(gifSourceImage3CheckBox);
            oxGroupBox2.Controls.Add(jpgSourceImage3CheckBox);
            oxGroupBox2.CurrentIndex = 0;
            oxGroupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(oxGroupBox2, "oxGroupBox2");
            oxGroupBox2.Name = "oxGroupBox2";
            oxGroupBox2.TabStop = false;

            // sourceImages3RefPathLabel
            sourceImages3RefPathLabel.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(sourceImages3RefPathLabel, "sourceImages3RefPathLabel");
            sourceImages3RefPathLabel.Name = "sourceImages3RefPathLabel";

            // sourceImages3RefPathButton
            sourceImages3RefPathButton.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("sourceImages3RefPathButton.Appearance.ForeColor");
            sourceImages3RefPathButton.Appearance.Options.UseForeColor = true;
            sourceImages3RefPathButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            sourceImages3RefPathButton.Cursor = Cursors.Hand;
            resources.ApplyResources(sourceImages3RefPathButton, "sourceImages3RefPathButton");
            sourceImages3RefPathButton.Name = "sourceImages3RefPathButton";
            sourceImages3RefPathButton.UseVisualStyleBackColor = true;
            sourceImages3RefPathButton.Click += sourceImages3RefPathButton_Click;

            // activatedImage3PathCheckBox
            resources.ApplyResources(activatedImage3PathCheckBox, "activatedImage3PathCheckBox");
            activatedImage3PathCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            activatedImage3PathCheckBox.Name = "activatedImage3PathCheckBox";
            activatedImage3PathCheckBox.UseVisualStyleBackColor = true;
            activatedImage3PathCheckBox.CheckedChanged += activatedImage3PathCheckBox_CheckedChanged;

            // includeImages3FormatLabel
            resources.ApplyResources(includeImages3FormatLabel, "includeImages3FormatLabel");
            includeImages3FormatLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            includeImages3FormatLabel.Name = "includeImages3FormatLabel";

            // sourceImages3PathButton
            sourceImages3PathButton.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("sourceImages3PathButton.Appearance.ForeColor");
            sourceImages3PathButton.Appearance.Options.UseForeColor = true;
            sourceImages3PathButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            sourceImages3PathButton.Cursor = Cursors.Hand;
            resources.ApplyResources(sourceImages3PathButton, "sourceImages3PathButton");
            sourceImages3PathButton.Name = "sourceImages3PathButton";
            sourceImages3PathButton.UseVisualStyleBackColor = true;
            sourceImages3PathButton.Click += Image3PathButton_Click;

            // pngSourceImage3CheckBox
            resources.ApplyResources(pngSourceImage3CheckBox, "pngSourceImage3CheckBox");
            pngSourceImage3CheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            pngSourceImage3CheckBox.Name = "pngSourceImage3CheckBox";
            pngSourceImage3CheckBox.UseVisualStyleBackColor = true;
            pngSourceImage3CheckBox.CheckedChanged += pngSourceImage3CheckBox_CheckedChanged;

            // sourceImages3PathLabel
            sourceImages3PathLabel.BorderStyle = BorderStyle.Fixed3D;
            resources.ApplyResources(sourceImages3PathLabel, "sourceImages3PathLabel");
            sourceImages3PathLabel.Name = "sourceImages3PathLabel";

            // gifSourceImage3CheckBox
            resources.ApplyResources(gifSourceImage3CheckBox, "gifSourceImage3CheckBox");
            gifSourceImage3CheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            gifSourceImage3CheckBox.Name = "gifSourceImage3CheckBox";
            gifSourceImage3CheckBox.UseVisualStyleBackColor = true;
            gifSourceImage3CheckBox.CheckedChanged += gifSourceImage3CheckBox_CheckedChanged;

            // jpgSourceImage3CheckBox
            resources.ApplyResources(jpgSourceImage3CheckBox, "jpgSourceImage3CheckBox");
            jpgSourceImage3CheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            jpgSourceImage3CheckBox.Name = "jpgSourceImage3CheckBox";
            jpgSourceImage3CheckBox.UseVisualStyleBackColor = true;
            jpgSourceImage3CheckBox.CheckedChanged += jpgSourceImage3CheckBox_CheckedChanged;

            // saveModeTabPage
            saveModeTabPage.Appearance.PageClient.BackColor = (System.Drawing.Color)resources.GetObject("saveModeTabPage.Appearance.PageClient.BackColor");
            saveModeTabPage.Appearance.PageClient.Options.UseBackColor = true;
            saveModeTabPage.Controls.Add(saveModePropertyGrid);
            saveModeTabPage.Name = "saveModeTabPage";
            resources.ApplyResources(saveModeTabPage, "saveModeTabPage");

            // saveModePropertyGrid
            saveModePropertyGrid.CategoryForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            saveModePropertyGrid.LineColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(saveModePropertyGrid, "saveModePropertyGrid");
            saveModePropertyGrid.Name = "saveModePropertyGrid";
            saveModePropertyGrid.PropertySort = PropertySort.Categorized;
            saveModePropertyGrid.ToolbarVisible = false;
            saveModePropertyGrid.UseCompatibleTextRendering = true;

            // passwordTabPage
            passwordTabPage.Appearance.PageClient.BackColor = (System.Drawing.Color)resources.GetObject("passwordTabPage.Appearance.PageClient.BackColor");
            passwordTabPage.Appearance.PageClient.Options.UseBackColor = true;
            passwordTabPage.Controls.Add(confirmPasswordTextBox);
            passwordTabPage.Controls.Add(oxLabel4);
            passwordTabPage.Controls.Add(passwordTextBox);
            passwordTabPage.Controls.Add(oxLabel3);
            passwordTabPage.Name = "passwordTabPage";
            resources.ApplyResources(passwordTabPage, "passwordTabPage");

            // confirmPasswordTextBox
            resources.ApplyResources(confirmPasswordTextBox, "confirmPasswordTextBox");
            confirmPasswordTextBox.Name = "confirmPasswordTextBox";
            confirmPasswordTextBox.UseSystemPasswordChar = true;
            confirmPasswordTextBox.TextChanged += confirmPasswordTextBox_TextChanged;

            // oxLabel4
            resources.ApplyResources(oxLabel4, "oxLabel4");
            oxLabel4.Name = "oxLabel4";

            // passwordTextBox
            resources.ApplyResources(passwordTextBox, "passwordTextBox");
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.UseSystemPasswordChar = true;
            passwordTextBox.TextChanged += passwordTextBox_TextChanged;

            // oxLabel3
            resources.ApplyResources(oxLabel3, "oxLabel3");
            oxLabel3.Name = "oxLabel3";

            // notificationsErrorsTabPage
            notificationsErrorsTabPage.Appearance.PageClient.BackColor = (System.Drawing.Color)resources.GetObject("notificationsErrorsTabPage.Appearance.PageClient.BackColor");
            notificationsErrorsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            notificationsErrorsTabPage.Controls.Add(label2);
            notificationsErrorsTabPage.Controls.Add(groupControl1);
            notificationsErrorsTabPage.Name = "notificationsErrorsTabPage";
            resources.ApplyResources(notificationsErrorsTabPage, "notificationsErrorsTabPage");

            // label2
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = System.Drawing.Color.Blue;
            label2.Name = "label2";

            // groupControl1
            groupControl1.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("groupControl1.Appearance.BackColor");
            groupControl1.Appearance.Options.UseBackColor = true;
            groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            groupControl1.Controls.Add(emailSubjectLabel);
            groupControl1.Controls.Add(emailSubjectTextBox);
            groupControl1.Controls.Add(emailNotificationsCheckBox);
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Name = "groupControl1";

            // emailSubjectLabel
            resources.ApplyResources(emailSubjectLabel, "emailSubjectLabel");
            emailSubjectLabel.Name = "emailSubjectLabel";

            // emailSubjectTextBox
            resources.ApplyResources(emailSubjectTextBox, "emailSubjectTextBox");
            emailSubjectTextBox.Name = "emailSubjectTextBox";

            // emailNotificationsCheckBox
            resources.ApplyResources(emailNotificationsCheckBox, "emailNotificationsCheckBox");
            emailNotificationsCheckBox.Name = "emailNotificationsCheckBox";
            emailNotificationsCheckBox.UseVisualStyleBackColor = true;
            emailNotificationsCheckBox.CheckedChanged += emailNotificationsCheckBox_CheckedChanged;

            // okButton
            okButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            okButton.Cursor = Cursors.Hand;
            resources.ApplyResources(okButton, "okButton");
            okButton.Name = "okButton";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += oxOkButton_Click;

            // cancelButton
            cancelButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            cancelButton.Cursor = Cursors.Hand;
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.Name = "cancelButton";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += oxCancelButton_Click;

            // oxLabel1
            resources.ApplyResources(oxLabel1, "oxLabel1");
            oxLabel1.Name = "oxLabel1";

            // oxLabel2
            resources.ApplyResources(oxLabel2, "oxLabel2");
            oxLabel2.Name = "oxLabel2";

            // button1
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;

            // oxCheckBox1
            resources.ApplyResources(oxCheckBox1, "oxCheckBox1");
            oxCheckBox1.Name = "oxCheckBox1";
            oxCheckBox1.UseVisualStyleBackColor = true;

            // label1
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";

            // oxCheckBox2
            resources.ApplyResources(oxCheckBox2, "oxCheckBox2");
            oxCheckBox2.Name = "oxCheckBox2";
            oxCheckBox2.UseVisualStyleBackColor = true;

            // oxCheckBox3
            resources.ApplyResources(oxCheckBox3, "oxCheckBox3");
            oxCheckBox3.Name = "oxCheckBox3";
            oxCheckBox3.UseVisualStyleBackColor = true;

            // syncScheduleTaskComponent
            syncScheduleTaskComponent.Caption = "Valnetia DataPlug - Information";
            resources.ApplyResources(syncScheduleTaskComponent, "syncScheduleTaskComponent");
            syncScheduleTaskComponent.Owner = this;
            syncScheduleTaskComponent.PaternCaption = null;
            syncScheduleTaskComponent.PaternMessage = null;
            syncScheduleTaskComponent.RestoreStateSchedulerTasks = false;
            syncScheduleTaskComponent.SyncType = SyncScheduleTaskType.StopAll;

            // jpgThirdSourceImageCheckBox
            resources.ApplyResources(jpgThirdSourceImageCheckBox, "jpgThirdSourceImageCheckBox");
            jpgThirdSourceImageCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            jpgThirdSourceImageCheckBox.Name = "jpgThirdSourceImageCheckBox";
            jpgThirdSourceImageCheckBox.UseVisualStyleBackColor = true;

            // gifThirdSourceImageCheckBox
            resources.ApplyResources(gifThirdSourceImageCheckBox, "gifThirdSourceImageCheckBox");
            gifThirdSourceImageCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            gifThirdSourceImageCheckBox.Name = "gifThirdSourceImageCheckBox";
            gifThirdSourceImageCheckBox.UseVisualStyleBackColor = true;

            // thirdSourceImagesPathLabel
            thirdSourceImagesPathLabel.BorderStyle = BorderStyle.Fixed3D;
            thirdSourceImagesPathLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(thirdSourceImagesPathLabel, "thirdSourceImagesPathLabel");
            thirdSourceImagesPathLabel.Name = "thirdSourceImagesPathLabel";

            // pngThirdSourceImageCheckBox
            resources.ApplyResources(pngThirdSourceImageCheckBox, "pngThirdSourceImageCheckBox");
            pngThirdSourceImageCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            pngThirdSourceImageCheckBox.Name = "pngThirdSourceImageCheckBox";
            pngThirdSourceImageCheckBox.UseVisualStyleBackColor = true;

            // thirdSourceImagesPathButton
            thirdSourceImagesPathButton.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("thirdSourceImagesPathButton.Appearance.ForeColor");
            thirdSourceImagesPathButton.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(thirdSourceImagesPathButton, "thirdSourceImagesPathButton");
            thirdSourceImagesPathButton.Name = "thirdSourceImagesPathButton";
            thirdSourceImagesPathButton.UseVisualStyleBackColor = true;

            // includeThirdFormatImagesLabel
            resources.ApplyResources(includeThirdFormatImagesLabel, "includeThirdFormatImagesLabel");
            includeThirdFormatImagesLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            includeThirdFormatImagesLabel.Name = "includeThirdFormatImagesLabel";

            // activateThirdImagesPathCheckBox
            resources.ApplyResources(activateThirdImagesPathCheckBox, "activateThirdImagesPathCheckBox");
            activateThirdImagesPathCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            activateThirdImagesPathCheckBox.Name = "activateThirdImagesPathCheckBox";
            activateThirdImagesPathCheckBox.UseVisualStyleBackColor = true;

            // thirdSourceImagesRefPathButton
            thirdSourceImagesRefPathButton.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("thirdSourceImagesRefPathButton.Appearance.ForeColor");
            thirdSourceImagesRefPathButton.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(thirdSourceImagesRefPathButton, "thirdSourceImagesRefPathButton");
            thirdSourceImagesRefPathButton.Name = "thirdSourceImagesRefPathButton";
            thirdSourceImagesRefPathButton.UseVisualStyleBackColor = true;

            // thirdSourceImagesRefPathLabel
            thirdSourceImagesRefPathLabel.BorderStyle = BorderStyle.Fixed3D;
            thirdSourceImagesRefPathLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(thirdSourceImagesRefPathLabel, "thirdSourceImagesRefPathLabel");
            thirdSourceImagesRefPathLabel.Name = "thirdSourceImagesRefPathLabel";

            // oxPictureBox1
            resources.ApplyResources(oxPictureBox1, "oxPictureBox1");
            oxPictureBox1.Name = "oxPictureBox1";
            oxPictureBox1.TabStop = false;

            // GeneralSettings
            Appearance.BackColor = (System.Drawing.Color)resources.GetObject("GeneralSettings.Appearance.BackColor");
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(oxPictureBox1);
            Controls.Add(generalTabPage);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "GeneralSettings";
            ShowInTaskbar = false;
            Load += OptionsForm_Load;
            opGeneralTabPage.ResumeLayout(false);
            opGeneralTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(databaseFolderButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(backupDaysIntervalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(generalTabPage)).EndInit();
            generalTabPage.ResumeLayout(false);
            imageSourceFilesTabPage.ResumeLayout(false);
            oxGroupBox3.ResumeLayout(false);
            oxGroupBox3.PerformLayout();
            imageSourceFiles2TabPage.ResumeLayout(false);
            oxGroupBox1.ResumeLayout(false);
            oxGroupBox1.PerformLayout();
            imageSourceFiles3TabPage.ResumeLayout(false);
            oxGroupBox2.ResumeLayout(false);
            oxGroupBox2.PerformLayout();
            saveModeTabPage.ResumeLayout(false);
            passwordTabPage.ResumeLayout(false);
            passwordTabPage.PerformLayout();
            notificationsErrorsTabPage.ResumeLayout(false);
            notificationsErrorsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(syncScheduleTaskComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(oxPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }
    }
}
