namespace Valnetia.Framework.Script.Ressources {
    /// <summary>
    ///   Classe de ressource fortement typée pour la recherche des chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager, utilisée par cette classe, mise en cache.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valnetia.Framework.Script.Ressources.SR", typeof(SR).Assembly);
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

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exécution échouée ! pour plus d&apos;informations, consultez le fichier journal de {0}.
        /// </summary>
        internal static string ExecutionScriptFailed {
            get {
                return ResourceManager.GetString("ExecutionScriptFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avertissement concernant cette exécution, veuillez vérifier les détails : {0}.
        /// </summary>
        internal static string ExecutionScriptWarning {
            get {
                return ResourceManager.GetString("ExecutionScriptWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier n&apos;a pas été généré !.
        /// </summary>
        internal static string FileCreatedByExport {
            get {
                return ResourceManager.GetString("FileCreatedByExport", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier n&apos;a pas été généré !.
        /// </summary>
        internal static string FileNotCreated {
            get {
                return ResourceManager.GetString("FileNotCreated", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier n&apos;a pas été généré !.
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le fichier a bien été généré !.
        /// </summary>
        internal static string FileOpened {
            get {
                return ResourceManager.GetString("FileOpened", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statuts de commandes.
        /// </summary>
        internal static string OrderProgressStates {
            get {
                return ResourceManager.GetString("OrderProgressStates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes.
        /// </summary>
        internal static string Orders {
            get {
                return ResourceManager.GetString("Orders", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produits.
        /// </summary>
        internal static string Products {
            get {
                return ResourceManager.GetString("Products", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devis.
        /// </summary>
        internal static string Quotations {
            get {
                return ResourceManager.GetString("Quotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;exécution du script n&apos;a pas commencée.
        /// </summary>
        internal static string ScriptExecutionNotStarted {
            get {
                return ResourceManager.GetString("ScriptExecutionNotStarted", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echec de l&apos;exécution du script ! Erreur de suppression du processus : {0}.
        /// </summary>
        internal static string ScriptProcessusKill {
            get {
                return ResourceManager.GetString("ScriptProcessusKill", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clients.
        /// </summary>
        internal static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
    }
}
