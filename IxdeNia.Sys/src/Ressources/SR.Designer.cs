namespace IxdeNia.Sys.Ressources
{
	using System;
	
	
	/// <summary>
	///   Une classe de ressource fortement typée pour rechercher des chaînes localisées, etc.
	/// </summary>
	// Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
	// à l'aide d'un outil, tel que ResGen ou Visual Studio.
	// Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
	// avec l'option /str ou recompilez votre projet VS.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class SR
	{
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal SR()
		{
		}
		
		/// <summary>
		///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IxdeNia.Sys.Ressources.SR", typeof(SR).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
		///   les recherches de ressource à l'aide de cette classe de ressource fortement typée.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Le nom de type doit être défini ou valide..
		/// </summary>
		internal static string AbstractFactoryAttribute_FullNameTypeNotDefined {
			get {
				return ResourceManager.GetString("AbstractFactoryAttribute_FullNameTypeNotDefined", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à La conversion de l&apos;objet par la méthode ToString de la classe &apos;{0}&apos; à généré une erreur..
		/// </summary>
		internal static string ClassUtilsConversionFailed {
			get {
				return ResourceManager.GetString("ClassUtilsConversionFailed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} 
		///vers {1} .
		/// </summary>
		internal static string ConverterUtils_StringTo {
			get {
				return ResourceManager.GetString("ConverterUtils_StringTo", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à String vers {0} .
		/// </summary>
		internal static string ConverterUtils_StringToFromString {
			get {
				return ResourceManager.GetString("ConverterUtils_StringToFromString", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Le type {0} n&apos;est pas un convertisseur..
		/// </summary>
		internal static string cst_Converter_Invalide_Type {
			get {
				return ResourceManager.GetString("cst_Converter_Invalide_Type", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} 
		///Assembly: {1} (URL: {2}).
		/// </summary>
		internal static string ErreursUtils_Assembly {
			get {
				return ResourceManager.GetString("ErreursUtils_Assembly", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} 
		///Source: {1}.
		/// </summary>
		internal static string ErreursUtils_ErrorSource {
			get {
				return ResourceManager.GetString("ErreursUtils_ErrorSource", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à L&apos;exception est null.
		///Elle non pas été levée.
		///Cela ne devrait pas arriver..
		/// </summary>
		internal static string ErreursUtils_ExceptionIsNull {
			get {
				return ResourceManager.GetString("ErreursUtils_ExceptionIsNull", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} : 
		///	{1}
		///.
		/// </summary>
		internal static string ErreursUtils_ExceptionName {
			get {
				return ResourceManager.GetString("ErreursUtils_ExceptionName", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Exception levée num {1} 
		///	{0}
		///.
		/// </summary>
		internal static string ErreursUtils_ExceptionNameAndNum {
			get {
				return ResourceManager.GetString("ErreursUtils_ExceptionNameAndNum", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} 
		///HelpLink: {1}.
		/// </summary>
		internal static string ErreursUtils_HelperLink {
			get {
				return ResourceManager.GetString("ErreursUtils_HelperLink", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} 
		///Message: {1}.
		/// </summary>
		internal static string ErreursUtils_Message {
			get {
				return ResourceManager.GetString("ErreursUtils_Message", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} 
		///num:{1}.
		/// </summary>
		internal static string ErreursUtils_Number {
			get {
				return ResourceManager.GetString("ErreursUtils_Number", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} 
		///Stack: {1}.
		/// </summary>
		internal static string ErreursUtils_Stack {
			get {
				return ResourceManager.GetString("ErreursUtils_Stack", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} 
		///TargetSiteName: {1}.
		/// </summary>
		internal static string ErreursUtils_TargetSiteName {
			get {
				return ResourceManager.GetString("ErreursUtils_TargetSiteName", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Source : {0} 
		///.
		/// </summary>
		internal static string ErrorSource {
			get {
				return ResourceManager.GetString("ErrorSource", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Instance de classe .
		/// </summary>
		internal static string ITCBaseObject {
			get {
				return ResourceManager.GetString("ITCBaseObject", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Le champs {0} a une chaîne de caractère non valide. La chaine de caractère doit correspondre à l&apos;expression régulière {1}..
		/// </summary>
		internal static string ITCRegExValidator_InvalidString {
			get {
				return ResourceManager.GetString("ITCRegExValidator_InvalidString", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Le fichier &apos;{0}&apos; existe déjà..
		/// </summary>
		internal static string NewFileStream_FileAlreadyExists {
			get {
				return ResourceManager.GetString("NewFileStream_FileAlreadyExists", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Impossible de traduire {0} en {1}. Type inexistant..
		/// </summary>
		internal static string NullTypeOfManufacturedInstance_NotFound {
			get {
				return ResourceManager.GetString("NullTypeOfManufacturedInstance_NotFound", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Impossible de traduire {0} en un type. Type inexistant..
		/// </summary>
		internal static string NullTypeOfManufacturedInstance_TypeOfIsNull {
			get {
				return ResourceManager.GetString("NullTypeOfManufacturedInstance_TypeOfIsNull", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0} n&apos;est pas implémentée par {1}..
		/// </summary>
		internal static string ReflexionUtils_tNotAssigned {
			get {
				return ResourceManager.GetString("ReflexionUtils_tNotAssigned", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Fonction responsable :{0} 
		///En effet : {1}
		///.
		/// </summary>
		internal static string Responsiblefunction {
			get {
				return ResourceManager.GetString("Responsiblefunction", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Type de destination non défini.              .
		/// </summary>
		internal static string SimpleTypeFromStringConverter_DestinationType {
			get {
				return ResourceManager.GetString("SimpleTypeFromStringConverter_DestinationType", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Impossible de convertir &apos;{0}&apos; vers un type &apos;{1}&apos;..
		/// </summary>
		internal static string SimpleTypeFromStringConverter_ImpossibleConvertion {
			get {
				return ResourceManager.GetString("SimpleTypeFromStringConverter_ImpossibleConvertion", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Stack: {0}
		///	.
		/// </summary>
		internal static string Stack {
			get {
				return ResourceManager.GetString("Stack", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Impossible de convertir &apos;{0}&apos; vers un type &apos;{1}&apos;..
		/// </summary>
		internal static string StandardTypeFromStringConverter_ConvertTo {
			get {
				return ResourceManager.GetString("StandardTypeFromStringConverter_ConvertTo", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à La chaine &apos;{0}&apos; ne peut pas être convertie en objet.
		///Ceci peut être dû à une mauvaise syntaxe de l&apos;objet à convertir..
		/// </summary>
		internal static string StandardTypeFromStringConverter_ConvertToInnerException {
			get {
				return ResourceManager.GetString("StandardTypeFromStringConverter_ConvertToInnerException", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à La chaine &apos;{0}&apos; ne peut pas être convertie en booléen..
		/// </summary>
		internal static string StandardTypeFromStringToBooleanConverter_BooleanConvertError {
			get {
				return ResourceManager.GetString("StandardTypeFromStringToBooleanConverter_BooleanConvertError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à La trace a déjà été arrêtée..
		/// </summary>
		internal static string Trace_ErrorStopTrace {
			get {
				return ResourceManager.GetString("Trace_ErrorStopTrace", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à La méthode n&apos;existe pas ({0}, {1}).
		/// </summary>
		internal static string Trace_Method_not_found {
			get {
				return ResourceManager.GetString("Trace_Method_not_found", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Début du suivit de la méthode &apos;{0}&apos;.
		/// </summary>
		internal static string Trace_StartTrace {
			get {
				return ResourceManager.GetString("Trace_StartTrace", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Fin du suivit de la méthode &apos;{0}&apos;
		///.
		/// </summary>
		internal static string Trace_StopTrace {
			get {
				return ResourceManager.GetString("Trace_StopTrace", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Retour d&apos;exception de la méthode {0}
		///.
		/// </summary>
		internal static string Trace_StopTraceException {
			get {
				return ResourceManager.GetString("Trace_StopTraceException", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à {0}
		///.
		/// </summary>
		internal static string Trace_StopTraceExceptionSingle {
			get {
				return ResourceManager.GetString("Trace_StopTraceExceptionSingle", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Retour de la méthode {0}
		///.
		/// </summary>
		internal static string Trace_StopTraceSingle {
			get {
				return ResourceManager.GetString("Trace_StopTraceSingle", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Le type &apos;{0}&apos; est ambigu..
		/// </summary>
		internal static string TypeUtils_AmbiguousType {
			get {
				return ResourceManager.GetString("TypeUtils_AmbiguousType", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Le type &apos;{0}&apos; n&apos;est pas valide..
		/// </summary>
		internal static string TypeUtils_InvalidTypeName {
			get {
				return ResourceManager.GetString("TypeUtils_InvalidTypeName", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Le nom de type est null..
		/// </summary>
		internal static string TypeUtils_TypeNameIsNull {
			get {
				return ResourceManager.GetString("TypeUtils_TypeNameIsNull", resourceCulture);
			}
		}
		
		/// <summary>
		///   Recherche une chaîne localisée semblable à Le type &apos;{0}&apos; n&apos;a pas été trouvé..
		/// </summary>
		internal static string TypeUtils_TypeNotFound {
			get {
				return ResourceManager.GetString("TypeUtils_TypeNotFound", resourceCulture);
			}
		}
	}
}
