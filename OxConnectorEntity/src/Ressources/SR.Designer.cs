namespace OxConnectorEntity.Ressources {
    using System;
    
    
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
    internal class SR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SR() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("OxConnectorEntity.Ressources.SR", typeof(SR).Assembly);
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
        ///   Recherche une chaîne localisée semblable à l&apos;appel sur le MapMemberEntity : [{0}] a retourné une exception.
        /// </summary>
        internal static string AbstractMapMemberEntityCallBack_CallError {
            get {
                return ResourceManager.GetString("AbstractMapMemberEntityCallBack_CallError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accès non autorisé : l&apos;entité est en CheckInMaster.
        /// </summary>
        internal static string BackupSettingsSchemaEntity_NotAuthorized {
            get {
                return ResourceManager.GetString("BackupSettingsSchemaEntity_NotAuthorized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La Colonne {0} contient la valeur &apos;{1}&apos;.
        /// </summary>
        internal static string DataTableEntity_ColumnValue {
            get {
                return ResourceManager.GetString("DataTableEntity_ColumnValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la ligne {0}, la valeur fournie de la colonne &apos;{1}&apos; ne respect pas le contrainte : &apos;{2}&apos;le Type .NET de la colonne est : &apos;{3}&apos;.
        /// </summary>
        internal static string DataTableEntity_InvalidColumnValue {
            get {
                return ResourceManager.GetString("DataTableEntity_InvalidColumnValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la ligne {0} &apos;&apos;{1}&apos;&apos; ne respect pas la contrainte &apos;&apos;{2}&apos;&apos;.
        /// </summary>
        internal static string DataTableEntity_InvalidDefaultValue {
            get {
                return ResourceManager.GetString("DataTableEntity_InvalidDefaultValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier : {0} ligne : {1}.
        /// </summary>
        internal static string DataTableEntity_RowNumber {
            get {
                return ResourceManager.GetString("DataTableEntity_RowNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ligne n[{0}],  la colonne &apos;{1}&apos; est marqué comme &apos;mandatory&apos; et n&apos;a pas de valeur.
        /// </summary>
        internal static string DataTableEntity_ValueIsRequired {
            get {
                return ResourceManager.GetString("DataTableEntity_ValueIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le Converter ne supporte pas de convertir sur : {0}.
        /// </summary>
        internal static string DataTableEntityConvertException_ConverterStringTo {
            get {
                return ResourceManager.GetString("DataTableEntityConvertException_ConverterStringTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun DataTableEntityFiller de définie pour le type : {0}.
        /// </summary>
        internal static string DataTableEntityImportException_ConverterNotDefined {
            get {
                return ResourceManager.GetString("DataTableEntityImportException_ConverterNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imporation impossible pour le type : {0}.
        /// </summary>
        internal static string DataTableEntityImportException_ImportImpossible {
            get {
                return ResourceManager.GetString("DataTableEntityImportException_ImportImpossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à [{0}.{1}]Le Type &apos;{2}&apos; n&apos;est pas compatible avec le type &apos;{3}&apos;.
        /// </summary>
        internal static string DataTableEntityInvalidTypeException_InvalidType {
            get {
                return ResourceManager.GetString("DataTableEntityInvalidTypeException_InvalidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une exception est interceptée dans le constructeur de l&apos;entity &apos;{0}&apos;.
        /// </summary>
        internal static string DataTableEntityNewEntityException_ErrorConstructor {
            get {
                return ResourceManager.GetString("DataTableEntityNewEntityException_ErrorConstructor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun constructeur sans paramètree disponible pour l&apos;entity &apos;{0}&apos;.
        /// </summary>
        internal static string DataTableEntityNewEntityException_NotContructor {
            get {
                return ResourceManager.GetString("DataTableEntityNewEntityException_NotContructor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à [{0}] Error SetValue from value [{1}].
        /// </summary>
        internal static string DataTableEntitySetValueException_SetValue {
            get {
                return ResourceManager.GetString("DataTableEntitySetValueException_SetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le chemin d&apos;accès spécifié est introuvable.
        /// </summary>
        internal static string DirectoryNotFound {
            get {
                return ResourceManager.GetString("DirectoryNotFound", resourceCulture);
            }
        }

		/// <summary>
		///   Recherche une chaîne localisée semblable à Faux.
		/// </summary>
		internal static string False
		{
			get
			{
				return ResourceManager.GetString("False", resourceCulture);
			}
		}

		/// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de trouver le fichier.
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type défini dans le paramétage par entity [{0}:{1}] ne correspond pas à celui attendu [{2}].
        /// </summary>
        internal static string InvalidTypeSettingSchemaEntity_InvalidType {
            get {
                return ResourceManager.GetString("InvalidTypeSettingSchemaEntity_InvalidType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur d&apos;E/S..
        /// </summary>
        internal static string IOError {
            get {
                return ResourceManager.GetString("IOError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le connector de l&apos;entité [{0}] n&apos;est pas défini.
        /// </summary>
        internal static string LoadSchemaEntityException_ConnectorNotDefined {
            get {
                return ResourceManager.GetString("LoadSchemaEntityException_ConnectorNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à l&apos;entité [{0}] n&apos;est pas définie dans le connecteur [{1}], vérifiez les prérequis.
        /// </summary>
        internal static string LoadSchemaEntityException_EntityNotDefined {
            get {
                return ResourceManager.GetString("LoadSchemaEntityException_EntityNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur non spécifié s&apos;est produite.
        /// </summary>
        internal static string LoadSchemaEntityException_UnhandledException {
            get {
                return ResourceManager.GetString("LoadSchemaEntityException_UnhandledException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Colonne non mappé.
        /// </summary>
        internal static string MapCol_ConvertError_NotMapped {
            get {
                return ResourceManager.GetString("MapCol_ConvertError_NotMapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le Converter ne supporte pas de convertir sur : {0}.
        /// </summary>
        internal static string MapColConvertException_ConverterStringTo {
            get {
                return ResourceManager.GetString("MapColConvertException_ConverterStringTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le Converter ne supporte pas de convertir sur une colonne non mappée.
        /// </summary>
        internal static string MapColConvertException_ConverterStringToNotMapped {
            get {
                return ResourceManager.GetString("MapColConvertException_ConverterStringToNotMapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à une fromme. {0} non support c&apos;est un fichier.
        /// </summary>
        internal static string PathFileNotSupported {
            get {
                return ResourceManager.GetString("PathFileNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les noms de fichiers et les chemins d&apos;accès indiqués sont trop longs. Les noms de chemins d&apos;accès doivent compter moins de 248 caractères, les noms de fichiers, moins de 260 caractères..
        /// </summary>
        internal static string PathTooLong {
            get {
                return ResourceManager.GetString("PathTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mapping is required.
        /// </summary>
        internal static string RowsToEntities_NoMapping {
            get {
                return ResourceManager.GetString("RowsToEntities_NoMapping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Colonne [{0}] : Le type defini dans les descriptions de l&apos;entité ne corresponde pas au type attendu la colonne n&apos;est un type d&apos;entité. Type attendu [{1}] le type de l&apos;entité est [{2}].
        /// </summary>
        internal static string SchemaEntity_ColErrorType {
            get {
                return ResourceManager.GetString("SchemaEntity_ColErrorType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalide mapping, la colonne [{0}] n&apos;as pas de nom définie.
        /// </summary>
        internal static string SchemaEntity_ColNoName {
            get {
                return ResourceManager.GetString("SchemaEntity_ColNoName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;entité [{0}] et le connector [{1}] ne sont pas compatible entre eux.
        /// </summary>
        internal static string SchemaEntity_ConnectorError {
            get {
                return ResourceManager.GetString("SchemaEntity_ConnectorError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à *ERREUR* Le nom du mapping {0} défini dans le MapSchemaEntity ne se trouve pas dans la définition de l&apos;entité {1}. Types à utiliser {2}.
        /// </summary>
        internal static string SchemaEntity_ErrorMap {
            get {
                return ResourceManager.GetString("SchemaEntity_ErrorMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalide load, le fichier, xml n&apos;a pas le bon format, format attendu [&lt;{0}&gt;]!!.
        /// </summary>
        internal static string SchemaEntity_LoadInvalidFormat {
            get {
                return ResourceManager.GetString("SchemaEntity_LoadInvalidFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ERREUR*** La colonne [{0}] contient une valeur non défini dans l&apos;entité, la colonne est marqué comme mendatory. Types attendu [{1}], type de l&apos;entité [{2}].
        /// </summary>
        internal static string SchemaEntity_MemberMandatory {
            get {
                return ResourceManager.GetString("SchemaEntity_MemberMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ATTENTION*** Le type contenu dans MapSchemaEntity n&apos;est pas a jour. Type utilisé [{0}] nouveau type [{1}].
        /// </summary>
        internal static string SchemaEntity_NewVersion {
            get {
                return ResourceManager.GetString("SchemaEntity_NewVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR La column : &apos;{0}&apos; définie par le Map n&apos;existe pas, vérifiez les paramètres récupérer par le connector.
        /// </summary>
        internal static string SchemaEntity_NotFoundCol {
            get {
                return ResourceManager.GetString("SchemaEntity_NotFoundCol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ERREUR*** La colonne [{0}] Le membre [{1}] définie dans le MapSchemaEntity n&apos;existe pas dans l&apos;entité. Types attendu [{2}], type de l&apos;entité [{3}].
        /// </summary>
        internal static string SchemaEntity_NotFoundMember {
            get {
                return ResourceManager.GetString("SchemaEntity_NotFoundMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à **OPTIONAL** Le membre : [{0}] du type [{1}] n&apos;as pas de mapping sur une colonne, vérifes les prérequis si c&apos;est le comportement souhaité, .
        /// </summary>
        internal static string SchemaEntity_OptionalField {
            get {
                return ResourceManager.GetString("SchemaEntity_OptionalField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ATTENTION*** Le membre {0} défini dans le MapSchemaEntity n&apos;existe plus dans l&apos;entité (suppression du lien).
        /// </summary>
        internal static string SchemaEntity_RemoveLink {
            get {
                return ResourceManager.GetString("SchemaEntity_RemoveLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ***ATTENTION*** Des membres définis dans le MapSchemaEntity n&apos;existen pas dans l&apos;entité (suppression des liens).
        /// </summary>
        internal static string SchemaEntity_RemoveLinks {
            get {
                return ResourceManager.GetString("SchemaEntity_RemoveLinks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à **REQUIRED** : La column du Connector [{0}] ne contient pas de valeur et est requise pour l&apos;entité. Le Type .NET attendu : [{1}]le type enregistré est : [{2}].
        /// </summary>
        internal static string SchemaEntity_RequiredField {
            get {
                return ResourceManager.GetString("SchemaEntity_RequiredField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à *ERREUR* Les paramétrage par entity défini dans le MapSchemaEntity n&apos;est pas compatible le setting est de type [{0}] et devrait de type [{1}]..
        /// </summary>
        internal static string SchemaEntity_TypeOfSettingConnectorNotCompatible {
            get {
                return ResourceManager.GetString("SchemaEntity_TypeOfSettingConnectorNotCompatible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ****ATTENTION**** Le colonne {0} n&apos;est pas utilisé par l&apos;entité.
        /// </summary>
        internal static string SchemaEntity_UnusedColumn {
            get {
                return ResourceManager.GetString("SchemaEntity_UnusedColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La demande de chemin d&apos;accès [{0}] a échoué..
        /// </summary>
        internal static string SecurityError {
            get {
                return ResourceManager.GetString("SecurityError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le membre [{0}] est déjà mappé.
        /// </summary>
        internal static string SetMapSchemaEntityException_AlreadyMapped {
            get {
                return ResourceManager.GetString("SetMapSchemaEntityException_AlreadyMapped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type &quot;{0}&quot; est invalide en tant que TypeOfSettingConnector : doit implémenter &quot;{1}&quot;.
        /// </summary>
        internal static string SettingConnectorInfos_InvalidTypeOfSettingConnector {
            get {
                return ResourceManager.GetString("SettingConnectorInfos_InvalidTypeOfSettingConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le type &quot;{0}&quot; n&apos;est pas retourné.
        /// </summary>
        internal static string SettingConnectorInfos_TypeOfSettingNotFound {
            get {
                return ResourceManager.GetString("SettingConnectorInfos_TypeOfSettingNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La propriété DestinationName de IMapColumn doit être défini - valeur passé nulle ou empty.
        /// </summary>
        internal static string ShemaEntity_DestinationNameNotDefined {
            get {
                return ResourceManager.GetString("ShemaEntity_DestinationNameNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IgnoreColumn.
        /// </summary>
        internal static string ShemaEntity_IgnoreColumnKey {
            get {
                return ResourceManager.GetString("ShemaEntity_IgnoreColumnKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ignorererr.
        /// </summary>
        internal static string ShemaEntity_IgnoreErrorKey {
            get {
                return ResourceManager.GetString("ShemaEntity_IgnoreErrorKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;entité [{0}] ne posséde pas de MemberEntityOneKey.
        /// </summary>
        internal static string ShemaEntity_ObsolseteEntity {
            get {
                return ResourceManager.GetString("ShemaEntity_ObsolseteEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à *ERREUR Le paramétrage par entity du MapEntitySchema n&apos;est plus d&apos;actualité, type attendu :[{0}] type utilisé [{1}] version actuelle [{2}].
        /// </summary>
        internal static string ShemaEntity_ObsolseteSetting {
            get {
                return ResourceManager.GetString("ShemaEntity_ObsolseteSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vrai.
        /// </summary>
        internal static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accès au chemin &apos;{0}&apos; refusé..
        /// </summary>
        internal static string UnauthorizedAccess {
            get {
                return ResourceManager.GetString("UnauthorizedAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
