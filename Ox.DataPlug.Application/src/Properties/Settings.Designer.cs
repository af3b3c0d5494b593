namespace Ox.DataPlug.Application.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeRequired {
            get {
                return ((bool)(this["UpgradeRequired"]));
            }
            set {
                this["UpgradeRequired"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstStart {
            get {
                return ((bool)(this["FirstStart"]));
            }
            set {
                this["FirstStart"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnableLanguages {
            get {
                return ((bool)(this["EnableLanguages"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("fr")]
        public global::Ox.CommonApplicationServices.Classes.LanguageEnum SoftDefaultLanguage {
            get {
                return ((global::Ox.CommonApplicationServices.Classes.LanguageEnum)(this["SoftDefaultLanguage"]));
            }
            set {
                this["SoftDefaultLanguage"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("net.pipe://localhost/Ox.DataPlug.Application")]
        public string DataplugBaseComAddress {
            get {
                return ((string)(this["DataplugBaseComAddress"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection LoadedConnectors {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["LoadedConnectors"]));
            }
            set {
                this["LoadedConnectors"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int AccountID {
            get {
                return ((int)(this["AccountID"]));
            }
            set {
                this["AccountID"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int BackupDaysInterval {
            get {
                return ((int)(this["BackupDaysInterval"]));
            }
            set {
                this["BackupDaysInterval"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01")]
        public global::System.DateTime BackupDate {
            get {
                return ((global::System.DateTime)(this["BackupDate"]));
            }
            set {
                this["BackupDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BackupFile {
            get {
                return ((string)(this["BackupFile"]));
            }
            set {
                this["BackupFile"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DownloadInvoiceOrders {
            get {
                return ((bool)(this["DownloadInvoiceOrders"]));
            }
            set {
                this["DownloadInvoiceOrders"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DownloadUsers {
            get {
                return ((bool)(this["DownloadUsers"]));
            }
            set {
                this["DownloadUsers"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DownloadProducts {
            get {
                return ((bool)(this["DownloadProducts"]));
            }
            set {
                this["DownloadProducts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OrdersManuallyConfirmed {
            get {
                return ((bool)(this["OrdersManuallyConfirmed"]));
            }
            set {
                this["OrdersManuallyConfirmed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Zoom")]
        public global::System.Windows.Forms.PictureBoxSizeMode PictureBoxSizeMode {
            get {
                return ((global::System.Windows.Forms.PictureBoxSizeMode)(this["PictureBoxSizeMode"]));
            }
            set {
                this["PictureBoxSizeMode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_")]
        public string ImageSuffixeSeparator {
            get {
                return ((string)(this["ImageSuffixeSeparator"]));
            }
            set {
                this["ImageSuffixeSeparator"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public string RelatedItemsSeparator {
            get {
                return ((string)(this["RelatedItemsSeparator"]));
            }
            set {
                this["RelatedItemsSeparator"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(";")]
        public string CharacteristicsSeparator {
            get {
                return ((string)(this["CharacteristicsSeparator"]));
            }
            set {
                this["CharacteristicsSeparator"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public string CharacteristicsValuesSeparator {
            get {
                return ((string)(this["CharacteristicsValuesSeparator"]));
            }
            set {
                this["CharacteristicsValuesSeparator"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(":")]
        public string CharacteristicsAssignmentSeparator {
            get {
                return ((string)(this["CharacteristicsAssignmentSeparator"]));
            }
            set {
                this["CharacteristicsAssignmentSeparator"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point OrderListLocation {
            get {
                return ((global::System.Drawing.Point)(this["OrderListLocation"]));
            }
            set {
                this["OrderListLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size OrderListSize {
            get {
                return ((global::System.Drawing.Size)(this["OrderListSize"]));
            }
            set {
                this["OrderListSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int OrderListSplitterDistance {
            get {
                return ((int)(this["OrderListSplitterDistance"]));
            }
            set {
                this["OrderListSplitterDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point ProductListLocation {
            get {
                return ((global::System.Drawing.Point)(this["ProductListLocation"]));
            }
            set {
                this["ProductListLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size ProductListSize {
            get {
                return ((global::System.Drawing.Size)(this["ProductListSize"]));
            }
            set {
                this["ProductListSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ProductListSplitterDistance {
            get {
                return ((int)(this["ProductListSplitterDistance"]));
            }
            set {
                this["ProductListSplitterDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point ProductTaxClassListLocation {
            get {
                return ((global::System.Drawing.Point)(this["ProductTaxClassListLocation"]));
            }
            set {
                this["ProductTaxClassListLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size ProductTaxClassListSize {
            get {
                return ((global::System.Drawing.Size)(this["ProductTaxClassListSize"]));
            }
            set {
                this["ProductTaxClassListSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point UserListLocation {
            get {
                return ((global::System.Drawing.Point)(this["UserListLocation"]));
            }
            set {
                this["UserListLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size UserListSize {
            get {
                return ((global::System.Drawing.Size)(this["UserListSize"]));
            }
            set {
                this["UserListSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UserListSplitterDistance {
            get {
                return ((int)(this["UserListSplitterDistance"]));
            }
            set {
                this["UserListSplitterDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ImageListSplitterDistance {
            get {
                return ((int)(this["ImageListSplitterDistance"]));
            }
            set {
                this["ImageListSplitterDistance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TaxRulesSplitter1Distance {
            get {
                return ((int)(this["TaxRulesSplitter1Distance"]));
            }
            set {
                this["TaxRulesSplitter1Distance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TaxRulesSplitter2Distance {
            get {
                return ((int)(this["TaxRulesSplitter2Distance"]));
            }
            set {
                this["TaxRulesSplitter2Distance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TaxRulesSplitter3Distance {
            get {
                return ((int)(this["TaxRulesSplitter3Distance"]));
            }
            set {
                this["TaxRulesSplitter3Distance"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColAddressVisible {
            get {
                return ((bool)(this["UserColAddressVisible"]));
            }
            set {
                this["UserColAddressVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColCityVisible {
            get {
                return ((bool)(this["UserColCityVisible"]));
            }
            set {
                this["UserColCityVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColCompanyVisible {
            get {
                return ((bool)(this["UserColCompanyVisible"]));
            }
            set {
                this["UserColCompanyVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColCreatedVisible {
            get {
                return ((bool)(this["UserColCreatedVisible"]));
            }
            set {
                this["UserColCreatedVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColEmailVisible {
            get {
                return ((bool)(this["UserColEmailVisible"]));
            }
            set {
                this["UserColEmailVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColFaxVisible {
            get {
                return ((bool)(this["UserColFaxVisible"]));
            }
            set {
                this["UserColFaxVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColFirstNameVisible {
            get {
                return ((bool)(this["UserColFirstNameVisible"]));
            }
            set {
                this["UserColFirstNameVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColLastNameVisible {
            get {
                return ((bool)(this["UserColLastNameVisible"]));
            }
            set {
                this["UserColLastNameVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColModifiedVisible {
            get {
                return ((bool)(this["UserColModifiedVisible"]));
            }
            set {
                this["UserColModifiedVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColPhoneVisible {
            get {
                return ((bool)(this["UserColPhoneVisible"]));
            }
            set {
                this["UserColPhoneVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColZipCodeVisible {
            get {
                return ((bool)(this["UserColZipCodeVisible"]));
            }
            set {
                this["UserColZipCodeVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColSecondaryPhoneVisible {
            get {
                return ((bool)(this["UserColSecondaryPhoneVisible"]));
            }
            set {
                this["UserColSecondaryPhoneVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColStateVisible {
            get {
                return ((bool)(this["UserColStateVisible"]));
            }
            set {
                this["UserColStateVisible"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserColUploadedVisible {
            get {
                return ((bool)(this["UserColUploadedVisible"]));
            }
            set {
                this["UserColUploadedVisible"] = value;
            }
        }
    }
}
