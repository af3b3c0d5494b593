namespace Ox.SageMuranoConnector.UI
{
    partial class GeneralSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralSettingsForm));
            this.sageOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.cancelButton = new DordeVel.UI.CommonControls.OxButton();
            this.tabControl = new DordeVel.UI.CommonControls.OxTabControl();
            this.configTabPage = new System.Windows.Forms.TabPage();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.companyLabel = new System.Windows.Forms.Label();
            this.companyComboBox = new System.Windows.Forms.ComboBox();
            this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
            this.dataBaseTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.testConnexionButton = new DordeVel.UI.CommonControls.OxButton();
            this.loginLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.authTypeLabel = new System.Windows.Forms.Label();
            this.authTypeComboBox = new System.Windows.Forms.ComboBox();
            this.loginTextBox = new System.Windows.Forms.TextBox();
            this.catalogLabel = new System.Windows.Forms.Label();
            this.serverNameTextBox = new System.Windows.Forms.TextBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.schedulerTabPage = new System.Windows.Forms.TabPage();
            this.settingTasksSchedulerUserControl1 = new Ox.SageMuranoConnector.UI.UC.SettingTasksSchedulerUserControl();
            this.languageTabPage = new System.Windows.Forms.TabPage();
            this.defaultLanguageGroupBox = new DordeVel.UI.CommonControls.OxGroupBox();
            this.defaultLanguageComboBox = new System.Windows.Forms.ComboBox();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.taxCountryPTComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.ptCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.taxCountryCAComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.caCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.oxLabel3 = new DordeVel.UI.CommonControls.OxLabel();
            this.taxCountryNLComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.taxCountryITComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.taxCountryDEComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.taxCountryESComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.taxCountryENComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.taxCountryFRComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.nlCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.itCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.deCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.esCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.enCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.frCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.syncScheduleTaskComponent = new DordeVel.Scheduling.SyncScheduleTaskComponent(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.saveExecuteButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.butOK = new DevExpress.XtraEditors.DropDownButton();
            this.oxLabel1 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxPictureBox1 = new DordeVel.UI.CommonControls.OxPictureBox();
            this.tabControl.SuspendLayout();
            this.configTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
            this.groupControl7.SuspendLayout();
            this.schedulerTabPage.SuspendLayout();
            this.languageTabPage.SuspendLayout();
            this.defaultLanguageGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // sageOpenFileDialog
            // 
            this.sageOpenFileDialog.DefaultExt = "gcm";
            this.sageOpenFileDialog.Filter = "Fichier commercial (*.gcm)|*.gcm|Tous les fichiers (*.*)|*.*";
            this.sageOpenFileDialog.Title = "Ouvrir le fichier commercial";
            // 
            // cancelButton
            // 
            this.cancelButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(603, 470);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "&Cancelar";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.configTabPage);
            this.tabControl.Controls.Add(this.schedulerTabPage);
            this.tabControl.Controls.Add(this.languageTabPage);
            this.tabControl.Location = new System.Drawing.Point(14, 63);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(670, 401);
            this.tabControl.TabIndex = 12;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // configTabPage
            // 
            this.configTabPage.Controls.Add(this.groupControl1);
            this.configTabPage.Controls.Add(this.groupControl7);
            this.configTabPage.Location = new System.Drawing.Point(4, 22);
            this.configTabPage.Name = "configTabPage";
            this.configTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.configTabPage.Size = new System.Drawing.Size(662, 375);
            this.configTabPage.TabIndex = 0;
            this.configTabPage.Text = "Configuración de la carpeta Sage 200c";
            this.configTabPage.UseVisualStyleBackColor = true;
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl1.Controls.Add(this.companyLabel);
            this.groupControl1.Controls.Add(this.companyComboBox);
            this.groupControl1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupControl1.Location = new System.Drawing.Point(79, 255);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(524, 89);
            this.groupControl1.TabIndex = 25;
            this.groupControl1.Text = "Configuración Sage 200c";
            // 
            // companyLabel
            // 
            this.companyLabel.AutoSize = true;
            this.companyLabel.Enabled = false;
            this.companyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.companyLabel.Location = new System.Drawing.Point(95, 41);
            this.companyLabel.Name = "companyLabel";
            this.companyLabel.Size = new System.Drawing.Size(125, 13);
            this.companyLabel.TabIndex = 1;
            this.companyLabel.Text = "&Selección de la empresa:";
            // 
            // companyComboBox
            // 
            this.companyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.companyComboBox.Enabled = false;
            this.companyComboBox.FormattingEnabled = true;
            this.companyComboBox.Location = new System.Drawing.Point(226, 38);
            this.companyComboBox.Name = "companyComboBox";
            this.companyComboBox.Size = new System.Drawing.Size(247, 21);
            this.companyComboBox.TabIndex = 2;
            // 
            // groupControl7
            // 
            this.groupControl7.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl7.Appearance.Options.UseBackColor = true;
            this.groupControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl7.Controls.Add(this.dataBaseTextBox);
            this.groupControl7.Controls.Add(this.label3);
            this.groupControl7.Controls.Add(this.testConnexionButton);
            this.groupControl7.Controls.Add(this.loginLabel);
            this.groupControl7.Controls.Add(this.passwordLabel);
            this.groupControl7.Controls.Add(this.authTypeLabel);
            this.groupControl7.Controls.Add(this.authTypeComboBox);
            this.groupControl7.Controls.Add(this.loginTextBox);
            this.groupControl7.Controls.Add(this.catalogLabel);
            this.groupControl7.Controls.Add(this.serverNameTextBox);
            this.groupControl7.Controls.Add(this.passwordTextBox);
            this.groupControl7.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupControl7.Location = new System.Drawing.Point(79, 33);
            this.groupControl7.Name = "groupControl7";
            this.groupControl7.Size = new System.Drawing.Size(524, 209);
            this.groupControl7.TabIndex = 24;
            this.groupControl7.Text = "Configuraciónn de la conexión SQL y de la base de datos";
            // 
            // dataBaseTextBox
            // 
            this.dataBaseTextBox.Enabled = false;
            this.dataBaseTextBox.Location = new System.Drawing.Point(226, 141);
            this.dataBaseTextBox.Name = "dataBaseTextBox";
            this.dataBaseTextBox.Size = new System.Drawing.Size(207, 21);
            this.dataBaseTextBox.TabIndex = 9;
            this.dataBaseTextBox.TextChanged += new System.EventHandler(this.dataBaseTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(42, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(178, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nombre del Ser&vidor(con instancia):";
            // 
            // testConnexionButton
            // 
            this.testConnexionButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.testConnexionButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.testConnexionButton.Location = new System.Drawing.Point(226, 172);
            this.testConnexionButton.Name = "testConnexionButton";
            this.testConnexionButton.Size = new System.Drawing.Size(104, 23);
            this.testConnexionButton.TabIndex = 10;
            this.testConnexionButton.Text = "Prueba de conexión";
            this.testConnexionButton.UseVisualStyleBackColor = false;
            this.testConnexionButton.Click += new System.EventHandler(this.testConnexionButton_Click);
            // 
            // loginLabel
            // 
            this.loginLabel.AutoSize = true;
            this.loginLabel.Enabled = false;
            this.loginLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.loginLabel.Location = new System.Drawing.Point(173, 91);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(47, 13);
            this.loginLabel.TabIndex = 4;
            this.loginLabel.Text = "Usuario:";
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Enabled = false;
            this.passwordLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.passwordLabel.Location = new System.Drawing.Point(153, 117);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(67, 13);
            this.passwordLabel.TabIndex = 6;
            this.passwordLabel.Text = "Contrase&ña:";
            // 
            // authTypeLabel
            // 
            this.authTypeLabel.AutoSize = true;
            this.authTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.authTypeLabel.Location = new System.Drawing.Point(107, 64);
            this.authTypeLabel.Name = "authTypeLabel";
            this.authTypeLabel.Size = new System.Drawing.Size(113, 13);
            this.authTypeLabel.TabIndex = 2;
            this.authTypeLabel.Text = "&Tipo de autenticación:";
            // 
            // authTypeComboBox
            // 
            this.authTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.authTypeComboBox.FormattingEnabled = true;
            this.authTypeComboBox.Location = new System.Drawing.Point(226, 61);
            this.authTypeComboBox.Name = "authTypeComboBox";
            this.authTypeComboBox.Size = new System.Drawing.Size(207, 21);
            this.authTypeComboBox.TabIndex = 3;
            this.authTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.authTypeComboBox_SelectedIndexChanged);
            // 
            // loginTextBox
            // 
            this.loginTextBox.Enabled = false;
            this.loginTextBox.Location = new System.Drawing.Point(226, 88);
            this.loginTextBox.Name = "loginTextBox";
            this.loginTextBox.Size = new System.Drawing.Size(106, 21);
            this.loginTextBox.TabIndex = 5;
            this.loginTextBox.TextChanged += new System.EventHandler(this.loginTextBox_TextChanged);
            // 
            // catalogLabel
            // 
            this.catalogLabel.AutoSize = true;
            this.catalogLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.catalogLabel.Location = new System.Drawing.Point(141, 144);
            this.catalogLabel.Name = "catalogLabel";
            this.catalogLabel.Size = new System.Drawing.Size(79, 13);
            this.catalogLabel.TabIndex = 8;
            this.catalogLabel.Text = "&Base de datos:";
            // 
            // serverNameTextBox
            // 
            this.serverNameTextBox.Location = new System.Drawing.Point(226, 34);
            this.serverNameTextBox.Name = "serverNameTextBox";
            this.serverNameTextBox.Size = new System.Drawing.Size(247, 21);
            this.serverNameTextBox.TabIndex = 1;
            this.serverNameTextBox.TextChanged += new System.EventHandler(this.serverNameTextBox_TextChanged);
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Enabled = false;
            this.passwordTextBox.Location = new System.Drawing.Point(226, 114);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(106, 21);
            this.passwordTextBox.TabIndex = 7;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // schedulerTabPage
            // 
            this.schedulerTabPage.Controls.Add(this.settingTasksSchedulerUserControl1);
            this.schedulerTabPage.Location = new System.Drawing.Point(4, 22);
            this.schedulerTabPage.Name = "schedulerTabPage";
            this.schedulerTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.schedulerTabPage.Size = new System.Drawing.Size(662, 375);
            this.schedulerTabPage.TabIndex = 1;
            this.schedulerTabPage.Text = "Planificador de tareas";
            this.schedulerTabPage.UseVisualStyleBackColor = true;
            // 
            // settingTasksSchedulerUserControl1
            // 
            this.settingTasksSchedulerUserControl1.Location = new System.Drawing.Point(-4, 0);
            this.settingTasksSchedulerUserControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.settingTasksSchedulerUserControl1.Name = "settingTasksSchedulerUserControl1";
            this.settingTasksSchedulerUserControl1.Size = new System.Drawing.Size(660, 375);
            this.settingTasksSchedulerUserControl1.TabIndex = 0;
            // 
            // languageTabPage
            // 
            this.languageTabPage.Controls.Add(this.defaultLanguageGroupBox);
            this.languageTabPage.Controls.Add(this.groupControl4);
            this.languageTabPage.Location = new System.Drawing.Point(4, 22);
            this.languageTabPage.Name = "languageTabPage";
            this.languageTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.languageTabPage.Size = new System.Drawing.Size(662, 375);
            this.languageTabPage.TabIndex = 2;
            this.languageTabPage.Text = "Gestión de los idiomas";
            this.languageTabPage.UseVisualStyleBackColor = true;
            // 
            // defaultLanguageGroupBox
            // 
            this.defaultLanguageGroupBox.Controls.Add(this.defaultLanguageComboBox);
            this.defaultLanguageGroupBox.CurrentIndex = 0;
            this.defaultLanguageGroupBox.Location = new System.Drawing.Point(127, 302);
            this.defaultLanguageGroupBox.Name = "defaultLanguageGroupBox";
            this.defaultLanguageGroupBox.Size = new System.Drawing.Size(408, 61);
            this.defaultLanguageGroupBox.TabIndex = 50;
            this.defaultLanguageGroupBox.TabStop = false;
            this.defaultLanguageGroupBox.Text = "Idioma principal:";
            this.defaultLanguageGroupBox.Visible = false;
            // 
            // defaultLanguageComboBox
            // 
            this.defaultLanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultLanguageComboBox.FormattingEnabled = true;
            this.defaultLanguageComboBox.Location = new System.Drawing.Point(110, 26);
            this.defaultLanguageComboBox.Name = "defaultLanguageComboBox";
            this.defaultLanguageComboBox.Size = new System.Drawing.Size(188, 21);
            this.defaultLanguageComboBox.TabIndex = 48;
            this.defaultLanguageComboBox.Visible = false;
            // 
            // groupControl4
            // 
            this.groupControl4.Appearance.BackColor = System.Drawing.Color.White;
            this.groupControl4.Appearance.Options.UseBackColor = true;
            this.groupControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl4.Controls.Add(this.taxCountryPTComboBox);
            this.groupControl4.Controls.Add(this.ptCheckBox);
            this.groupControl4.Controls.Add(this.taxCountryCAComboBox);
            this.groupControl4.Controls.Add(this.caCheckBox);
            this.groupControl4.Controls.Add(this.oxLabel3);
            this.groupControl4.Controls.Add(this.taxCountryNLComboBox);
            this.groupControl4.Controls.Add(this.taxCountryITComboBox);
            this.groupControl4.Controls.Add(this.taxCountryDEComboBox);
            this.groupControl4.Controls.Add(this.taxCountryESComboBox);
            this.groupControl4.Controls.Add(this.taxCountryENComboBox);
            this.groupControl4.Controls.Add(this.taxCountryFRComboBox);
            this.groupControl4.Controls.Add(this.nlCheckBox);
            this.groupControl4.Controls.Add(this.itCheckBox);
            this.groupControl4.Controls.Add(this.deCheckBox);
            this.groupControl4.Controls.Add(this.esCheckBox);
            this.groupControl4.Controls.Add(this.enCheckBox);
            this.groupControl4.Controls.Add(this.frCheckBox);
            this.groupControl4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupControl4.Location = new System.Drawing.Point(127, 16);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(408, 280);
            this.groupControl4.TabIndex = 36;
            this.groupControl4.Text = "Gestión de los idiomas";
            // 
            // taxCountryPTComboBox
            // 
            this.taxCountryPTComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCountryPTComboBox.FormattingEnabled = true;
            this.taxCountryPTComboBox.Location = new System.Drawing.Point(161, 247);
            this.taxCountryPTComboBox.Name = "taxCountryPTComboBox";
            this.taxCountryPTComboBox.Size = new System.Drawing.Size(170, 21);
            this.taxCountryPTComboBox.TabIndex = 20;
            // 
            // ptCheckBox
            // 
            this.ptCheckBox.AutoSize = true;
            this.ptCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ptCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ptCheckBox.Location = new System.Drawing.Point(74, 249);
            this.ptCheckBox.Name = "ptCheckBox";
            this.ptCheckBox.Size = new System.Drawing.Size(75, 17);
            this.ptCheckBox.TabIndex = 19;
            this.ptCheckBox.Text = "&Portugués";
            this.ptCheckBox.UseVisualStyleBackColor = false;
            this.ptCheckBox.CheckedChanged += new System.EventHandler(this.ptCheckBox_CheckedChanged);
            // 
            // taxCountryCAComboBox
            // 
            this.taxCountryCAComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCountryCAComboBox.FormattingEnabled = true;
            this.taxCountryCAComboBox.Location = new System.Drawing.Point(161, 220);
            this.taxCountryCAComboBox.Name = "taxCountryCAComboBox";
            this.taxCountryCAComboBox.Size = new System.Drawing.Size(170, 21);
            this.taxCountryCAComboBox.TabIndex = 18;
            // 
            // caCheckBox
            // 
            this.caCheckBox.AutoSize = true;
            this.caCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.caCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.caCheckBox.Location = new System.Drawing.Point(73, 222);
            this.caCheckBox.Name = "caCheckBox";
            this.caCheckBox.Size = new System.Drawing.Size(63, 17);
            this.caCheckBox.TabIndex = 17;
            this.caCheckBox.Text = "&Catalán";
            this.caCheckBox.UseVisualStyleBackColor = false;
            this.caCheckBox.CheckedChanged += new System.EventHandler(this.caCheckBox_CheckedChanged);
            // 
            // oxLabel3
            // 
            this.oxLabel3.AutoSize = true;
            this.oxLabel3.BackColor = System.Drawing.Color.Transparent;
            this.oxLabel3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.oxLabel3.Location = new System.Drawing.Point(158, 34);
            this.oxLabel3.Name = "oxLabel3";
            this.oxLabel3.Size = new System.Drawing.Size(210, 13);
            this.oxLabel3.TabIndex = 16;
            this.oxLabel3.Text = "Elección del país para la tasa de impuestos";
            // 
            // taxCountryNLComboBox
            // 
            this.taxCountryNLComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCountryNLComboBox.FormattingEnabled = true;
            this.taxCountryNLComboBox.Location = new System.Drawing.Point(161, 193);
            this.taxCountryNLComboBox.Name = "taxCountryNLComboBox";
            this.taxCountryNLComboBox.Size = new System.Drawing.Size(170, 21);
            this.taxCountryNLComboBox.TabIndex = 15;
            // 
            // taxCountryITComboBox
            // 
            this.taxCountryITComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCountryITComboBox.FormattingEnabled = true;
            this.taxCountryITComboBox.Location = new System.Drawing.Point(161, 163);
            this.taxCountryITComboBox.Name = "taxCountryITComboBox";
            this.taxCountryITComboBox.Size = new System.Drawing.Size(170, 21);
            this.taxCountryITComboBox.TabIndex = 14;
            // 
            // taxCountryDEComboBox
            // 
            this.taxCountryDEComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCountryDEComboBox.FormattingEnabled = true;
            this.taxCountryDEComboBox.Location = new System.Drawing.Point(161, 136);
            this.taxCountryDEComboBox.Name = "taxCountryDEComboBox";
            this.taxCountryDEComboBox.Size = new System.Drawing.Size(170, 21);
            this.taxCountryDEComboBox.TabIndex = 13;
            // 
            // taxCountryESComboBox
            // 
            this.taxCountryESComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCountryESComboBox.FormattingEnabled = true;
            this.taxCountryESComboBox.Location = new System.Drawing.Point(161, 109);
            this.taxCountryESComboBox.Name = "taxCountryESComboBox";
            this.taxCountryESComboBox.Size = new System.Drawing.Size(170, 21);
            this.taxCountryESComboBox.TabIndex = 12;
            // 
            // taxCountryENComboBox
            // 
            this.taxCountryENComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCountryENComboBox.FormattingEnabled = true;
            this.taxCountryENComboBox.Location = new System.Drawing.Point(161, 82);
            this.taxCountryENComboBox.Name = "taxCountryENComboBox";
            this.taxCountryENComboBox.Size = new System.Drawing.Size(170, 21);
            this.taxCountryENComboBox.TabIndex = 11;
            // 
            // taxCountryFRComboBox
            // 
            this.taxCountryFRComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCountryFRComboBox.FormattingEnabled = true;
            this.taxCountryFRComboBox.Location = new System.Drawing.Point(161, 55);
            this.taxCountryFRComboBox.Name = "taxCountryFRComboBox";
            this.taxCountryFRComboBox.Size = new System.Drawing.Size(170, 21);
            this.taxCountryFRComboBox.TabIndex = 10;
            // 
            // nlCheckBox
            // 
            this.nlCheckBox.AutoSize = true;
            this.nlCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.nlCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nlCheckBox.Location = new System.Drawing.Point(73, 195);
            this.nlCheckBox.Name = "nlCheckBox";
            this.nlCheckBox.Size = new System.Drawing.Size(80, 17);
            this.nlCheckBox.TabIndex = 9;
            this.nlCheckBox.Text = "&Neerlandés";
            this.nlCheckBox.UseVisualStyleBackColor = false;
            this.nlCheckBox.CheckedChanged += new System.EventHandler(this.nlCheckBox_CheckedChanged);
            // 
            // itCheckBox
            // 
            this.itCheckBox.AutoSize = true;
            this.itCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.itCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.itCheckBox.Location = new System.Drawing.Point(73, 165);
            this.itCheckBox.Name = "itCheckBox";
            this.itCheckBox.Size = new System.Drawing.Size(62, 17);
            this.itCheckBox.TabIndex = 8;
            this.itCheckBox.Text = "&Italiano";
            this.itCheckBox.UseVisualStyleBackColor = false;
            this.itCheckBox.CheckedChanged += new System.EventHandler(this.itCheckBox_CheckedChanged);
            // 
            // deCheckBox
            // 
            this.deCheckBox.AutoSize = true;
            this.deCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.deCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deCheckBox.Location = new System.Drawing.Point(73, 138);
            this.deCheckBox.Name = "deCheckBox";
            this.deCheckBox.Size = new System.Drawing.Size(61, 17);
            this.deCheckBox.TabIndex = 7;
            this.deCheckBox.Text = "A&lemán";
            this.deCheckBox.UseVisualStyleBackColor = false;
            this.deCheckBox.CheckedChanged += new System.EventHandler(this.deCheckBox_CheckedChanged);
            // 
            // esCheckBox
            // 
            this.esCheckBox.AutoSize = true;
            this.esCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.esCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.esCheckBox.Location = new System.Drawing.Point(73, 111);
            this.esCheckBox.Name = "esCheckBox";
            this.esCheckBox.Size = new System.Drawing.Size(63, 17);
            this.esCheckBox.TabIndex = 6;
            this.esCheckBox.Text = "&Español";
            this.esCheckBox.UseVisualStyleBackColor = false;
            this.esCheckBox.CheckedChanged += new System.EventHandler(this.esCheckBox_CheckedChanged);
            // 
            // enCheckBox
            // 
            this.enCheckBox.AutoSize = true;
            this.enCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.enCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.enCheckBox.Location = new System.Drawing.Point(73, 84);
            this.enCheckBox.Name = "enCheckBox";
            this.enCheckBox.Size = new System.Drawing.Size(55, 17);
            this.enCheckBox.TabIndex = 5;
            this.enCheckBox.Text = "&Inglés";
            this.enCheckBox.UseVisualStyleBackColor = false;
            this.enCheckBox.CheckedChanged += new System.EventHandler(this.enCheckBox_CheckedChanged);
            // 
            // frCheckBox
            // 
            this.frCheckBox.AutoSize = true;
            this.frCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.frCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.frCheckBox.Location = new System.Drawing.Point(73, 57);
            this.frCheckBox.Name = "frCheckBox";
            this.frCheckBox.Size = new System.Drawing.Size(64, 17);
            this.frCheckBox.TabIndex = 3;
            this.frCheckBox.Text = "&Francés";
            this.frCheckBox.UseVisualStyleBackColor = false;
            this.frCheckBox.CheckedChanged += new System.EventHandler(this.frCheckBox_CheckedChanged);
            // 
            // syncScheduleTaskComponent
            // 
            this.syncScheduleTaskComponent.Caption = "Valnetia DataPlug - Información";
            this.syncScheduleTaskComponent.Message = "Tareas en curso de ejecución. Por favor, espere.";
            this.syncScheduleTaskComponent.Owner = this;
            this.syncScheduleTaskComponent.PaternCaption = null;
            this.syncScheduleTaskComponent.PaternMessage = null;
            this.syncScheduleTaskComponent.RestoreStateSchedulerTasks = false;
            this.syncScheduleTaskComponent.SyncType = DordeVel.Scheduling.SyncScheduleTaskType.CloseForm;
            this.syncScheduleTaskComponent.SyncScheduleTaskCloseForm += new DordeVel.Scheduling.SyncScheduleTaskCloseFormHandler(this.syncScheduleTaskComponent_SyncScheduleTaskCloseForm);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.saveExecuteButtonItem)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // saveExecuteButtonItem
            // 
            this.saveExecuteButtonItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.saveExecuteButtonItem.Caption = "Guardar y ejecutar";
            this.saveExecuteButtonItem.Enabled = false;
            this.saveExecuteButtonItem.Id = 0;
            this.saveExecuteButtonItem.Name = "saveExecuteButtonItem";
            this.saveExecuteButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.saveExecuteButtonItem_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.saveExecuteButtonItem});
            this.barManager1.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(2);
            this.barDockControlTop.Size = new System.Drawing.Size(695, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 508);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(2);
            this.barDockControlBottom.Size = new System.Drawing.Size(695, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(2);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 508);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(695, 0);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(2);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 508);
            // 
            // butOK
            // 
            this.butOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.butOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butOK.DropDownControl = this.popupMenu1;
            this.butOK.Location = new System.Drawing.Point(522, 470);
            this.butOK.Name = "butOK";
            this.butOK.ShowArrowButton = false;
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 23;
            this.butOK.Text = "&Aceptar";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // oxLabel1
            // 
            this.oxLabel1.AutoSize = true;
            this.oxLabel1.Font = new System.Drawing.Font("Segoe UI Light", 24F);
            this.oxLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oxLabel1.Location = new System.Drawing.Point(68, 9);
            this.oxLabel1.Name = "oxLabel1";
            this.oxLabel1.Size = new System.Drawing.Size(157, 45);
            this.oxLabel1.TabIndex = 29;
            this.oxLabel1.Text = "Sage 200c";
            // 
            // oxPictureBox1
            // 
            this.oxPictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("oxPictureBox1.Image")));
            this.oxPictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oxPictureBox1.InitialImage = null;
            this.oxPictureBox1.Location = new System.Drawing.Point(14, 9);
            this.oxPictureBox1.Name = "oxPictureBox1";
            this.oxPictureBox1.Size = new System.Drawing.Size(48, 48);
            this.oxPictureBox1.TabIndex = 28;
            this.oxPictureBox1.TabStop = false;
            // 
            // GeneralSettingsForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(695, 508);
            this.Controls.Add(this.oxLabel1);
            this.Controls.Add(this.oxPictureBox1);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "GeneralSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuración y planificador de tareas";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.GeneralSettingsXtraForm_Load);
            this.tabControl.ResumeLayout(false);
            this.configTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
            this.groupControl7.ResumeLayout(false);
            this.groupControl7.PerformLayout();
            this.schedulerTabPage.ResumeLayout(false);
            this.languageTabPage.ResumeLayout(false);
            this.defaultLanguageGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.syncScheduleTaskComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.oxPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog sageOpenFileDialog;
        private DordeVel.UI.CommonControls.OxButton cancelButton;
        private DordeVel.UI.CommonControls.OxTabControl tabControl;
        private System.Windows.Forms.TabPage configTabPage;
        private System.Windows.Forms.TabPage schedulerTabPage;
        private Ox.SageMuranoConnector.UI.UC.SettingTasksSchedulerUserControl settingTasksSchedulerUserControl1;
        private DordeVel.Scheduling.SyncScheduleTaskComponent syncScheduleTaskComponent;
        private System.Windows.Forms.TextBox dataBaseTextBox;
        private DordeVel.UI.CommonControls.OxButton testConnexionButton;
        private System.Windows.Forms.Label authTypeLabel;
        private System.Windows.Forms.Label catalogLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.TextBox serverNameTextBox;
        private System.Windows.Forms.TextBox loginTextBox;
        private System.Windows.Forms.ComboBox authTypeComboBox;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label loginLabel;
        private System.Windows.Forms.Label companyLabel;
        private System.Windows.Forms.ComboBox companyComboBox;
        private DevExpress.XtraEditors.GroupControl groupControl7;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem saveExecuteButtonItem;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraEditors.DropDownButton butOK;
        private System.Windows.Forms.TabPage languageTabPage;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DordeVel.UI.CommonControls.OxLabel oxLabel3;
        private DordeVel.UI.CommonControls.OxComboBox taxCountryNLComboBox;
        private DordeVel.UI.CommonControls.OxComboBox taxCountryITComboBox;
        private DordeVel.UI.CommonControls.OxComboBox taxCountryDEComboBox;
        private DordeVel.UI.CommonControls.OxComboBox taxCountryESComboBox;
        private DordeVel.UI.CommonControls.OxComboBox taxCountryENComboBox;
        private DordeVel.UI.CommonControls.OxComboBox taxCountryFRComboBox;
        private DordeVel.UI.CommonControls.OxCheckBox nlCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox itCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox deCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox esCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox enCheckBox;
        private DordeVel.UI.CommonControls.OxCheckBox frCheckBox;
        private DordeVel.UI.CommonControls.OxComboBox taxCountryCAComboBox;
        private DordeVel.UI.CommonControls.OxCheckBox caCheckBox;
        private DordeVel.UI.CommonControls.OxGroupBox defaultLanguageGroupBox;
        private System.Windows.Forms.ComboBox defaultLanguageComboBox;
        private DordeVel.UI.CommonControls.OxComboBox taxCountryPTComboBox;
        private DordeVel.UI.CommonControls.OxCheckBox ptCheckBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel1;
        private DordeVel.UI.CommonControls.OxPictureBox oxPictureBox1;
    }
}
