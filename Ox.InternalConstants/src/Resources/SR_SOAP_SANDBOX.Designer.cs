namespace Ox.InternalConstants.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR_SOAP_SANDBOX {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR_SOAP_SANDBOX() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ox.InternalConstants.Resources.SR_SOAP_SANDBOX", typeof(SR_SOAP_SANDBOX).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AdminServices {
            get {
                return ResourceManager.GetString("AdminServices", resourceCulture);
            }
        }
        
        internal static string CampaignTrackingServices {
            get {
                return ResourceManager.GetString("CampaignTrackingServices", resourceCulture);
            }
        }
        
        internal static string DiscountRuleServices {
            get {
                return ResourceManager.GetString("DiscountRuleServices", resourceCulture);
            }
        }
        
        internal static string IdentityServices {
            get {
                return ResourceManager.GetString("IdentityServices", resourceCulture);
            }
        }
        
        internal static string ImageGalleryServices {
            get {
                return ResourceManager.GetString("ImageGalleryServices", resourceCulture);
            }
        }
        
        internal static string OptionTypesServices {
            get {
                return ResourceManager.GetString("OptionTypesServices", resourceCulture);
            }
        }
        
        internal static string OptionValuesServices {
            get {
                return ResourceManager.GetString("OptionValuesServices", resourceCulture);
            }
        }
        
        internal static string OrderServices {
            get {
                return ResourceManager.GetString("OrderServices", resourceCulture);
            }
        }
        
        internal static string OrderStatisticsServices {
            get {
                return ResourceManager.GetString("OrderStatisticsServices", resourceCulture);
            }
        }
        
        internal static string PaymentTypeServices {
            get {
                return ResourceManager.GetString("PaymentTypeServices", resourceCulture);
            }
        }
        
        internal static string ProductAttributesService {
            get {
                return ResourceManager.GetString("ProductAttributesService", resourceCulture);
            }
        }
        
        internal static string ProductBundleServices {
            get {
                return ResourceManager.GetString("ProductBundleServices", resourceCulture);
            }
        }
        
        internal static string ProductCategoryServices {
            get {
                return ResourceManager.GetString("ProductCategoryServices", resourceCulture);
            }
        }
        
        internal static string ProductCharacteristicServices {
            get {
                return ResourceManager.GetString("ProductCharacteristicServices", resourceCulture);
            }
        }
        
        internal static string ProductOptionLayoutService {
            get {
                return ResourceManager.GetString("ProductOptionLayoutService", resourceCulture);
            }
        }
        
        internal static string ProductPackagingServices {
            get {
                return ResourceManager.GetString("ProductPackagingServices", resourceCulture);
            }
        }
        
        internal static string ProductServices {
            get {
                return ResourceManager.GetString("ProductServices", resourceCulture);
            }
        }
        
        internal static string ProductWebBlockServices {
            get {
                return ResourceManager.GetString("ProductWebBlockServices", resourceCulture);
            }
        }
        
        internal static string ProgressStateLogServices {
            get {
                return ResourceManager.GetString("ProgressStateLogServices", resourceCulture);
            }
        }
        
        internal static string ProgressStateServices {
            get {
                return ResourceManager.GetString("ProgressStateServices", resourceCulture);
            }
        }
        
        internal static string QuotationServices {
            get {
                return ResourceManager.GetString("QuotationServices", resourceCulture);
            }
        }
        
        internal static string Root {
            get {
                return ResourceManager.GetString("Root", resourceCulture);
            }
        }
        
        internal static string SalesRepServices {
            get {
                return ResourceManager.GetString("SalesRepServices", resourceCulture);
            }
        }
        
        internal static string ShippingTypeServices {
            get {
                return ResourceManager.GetString("ShippingTypeServices", resourceCulture);
            }
        }
        
        internal static string TaxRateServices {
            get {
                return ResourceManager.GetString("TaxRateServices", resourceCulture);
            }
        }
        
        internal static string UserServices {
            get {
                return ResourceManager.GetString("UserServices", resourceCulture);
            }
        }
        
        internal static string WebStatisticsServices {
            get {
                return ResourceManager.GetString("WebStatisticsServices", resourceCulture);
            }
        }
    }
}
