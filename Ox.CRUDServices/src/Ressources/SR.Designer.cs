namespace Ox.CRUDServices.Ressources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ox.CRUDServices.Ressources.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BaseService_SelectDataRecordNoFound {
            get {
                return ResourceManager.GetString("BaseService_SelectDataRecordNoFound", resourceCulture);
            }
        }
        
        internal static string CultureInfoUnexpectedError {
            get {
                return ResourceManager.GetString("CultureInfoUnexpectedError", resourceCulture);
            }
        }
        
        internal static string CultureInfoUnsuportedLanguage {
            get {
                return ResourceManager.GetString("CultureInfoUnsuportedLanguage", resourceCulture);
            }
        }
        
        internal static string DataSession_SessionIsAlreadyStarted {
            get {
                return ResourceManager.GetString("DataSession_SessionIsAlreadyStarted", resourceCulture);
            }
        }
        
        internal static string DataSession_SessionIsNotStarted {
            get {
                return ResourceManager.GetString("DataSession_SessionIsNotStarted", resourceCulture);
            }
        }
        
        internal static string DataSession_SessionIsNotStopped {
            get {
                return ResourceManager.GetString("DataSession_SessionIsNotStopped", resourceCulture);
            }
        }
        
        internal static string DataSession_TransactionError {
            get {
                return ResourceManager.GetString("DataSession_TransactionError", resourceCulture);
            }
        }
        
        internal static string ValnetiaCultureInfo_InvalidIsoLang {
            get {
                return ResourceManager.GetString("ValnetiaCultureInfo_InvalidIsoLang", resourceCulture);
            }
        }
        
        internal static string TriggerCheckValnetiaDataException_InvalidAccountId {
            get {
                return ResourceManager.GetString("TriggerCheckValnetiaDataException_InvalidAccountId", resourceCulture);
            }
        }
        
        internal static string TriggerCheckValnetiaDataException_InvalidCast {
            get {
                return ResourceManager.GetString("TriggerCheckValnetiaDataException_InvalidCast", resourceCulture);
            }
        }
        
        internal static string TriggerCheckValnetiaDataException_InvalidCommande {
            get {
                return ResourceManager.GetString("TriggerCheckValnetiaDataException_InvalidCommande", resourceCulture);
            }
        }
        
        internal static string TriggerCheckValnetiaDataException_InvalidStepMode {
            get {
                return ResourceManager.GetString("TriggerCheckValnetiaDataException_InvalidStepMode", resourceCulture);
            }
        }
        
        internal static string UpdateErrorOxId {
            get {
                return ResourceManager.GetString("UpdateErrorOxId", resourceCulture);
            }
        }
    }
}
