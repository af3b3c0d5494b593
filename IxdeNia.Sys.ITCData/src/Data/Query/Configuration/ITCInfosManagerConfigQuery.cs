/*
 * Configuration element describing one manager configuration entry. It has a key Name defaulting
 * to DEFAUT, a ClassFullName defaulting to the FileConfigQueryAttribute type name, and two flags:
 * IgnoreCaseClassFullName defaults to true and IsService to false. The static constructor builds
 * each property with its converter and validator once. The public properties read and write
 * through those static objects via the base indexer.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration {
	using System;
	using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
	using System.Configuration;
	using IxdeNia.Sys.Utils.Classes.Configuration;
	using IxdeNia.Sys.Config;
	using IxdeNia.Sys.Utils.Classes;
	using System.ComponentModel;

	public class ITCInfosManagerConfigQuery : ITCConfigurationElement, IITCInfosManagerConfigQuery {

		#region !! Constantes !
		/// <summary>
		/// Internal constants so other code in the assembly can use the same attribute names as
		/// this element.
		/// </summary>
		internal const String cst_P_Name = "Name";
		internal const String cst_P_ClassFullName = "ClassFullName";
		internal const String cst_p_IgnoreCaseClassFullName = "IgnoreCaseClassFullName";

		internal const String cst_p_IsService = "IsService";
		#endregion

		#region !! Propriétées statique !!

		private static ConfigurationPropertyCollection propertyCollection = new ConfigurationPropertyCollection();

		private static ConfigurationProperty p_Name;
		private static ConfigurationProperty p_ClassFulName;
		private static ConfigurationProperty p_IgnoreCaseClassFullName;
		private static ConfigurationProperty p_IsService;

		private static ConfigurationValidatorBase nameValidator = new ITCAlphaNumValidator();
		private static ConfigurationValidatorBase fullNameTypeValidator = new ITCTypeNameValidator();

		private static TypeConverter whiteSpaceTrimStringConverter = new WhiteSpaceTrimStringConverter();
		private static TypeConverter nameConverter = new ITCUpperTrimStringConverter();

		static ITCInfosManagerConfigQuery() {

			// Name uses ITCUpperTrimStringConverter and ITCAlphaNumValidator. As the key it
			// identifies the entry, and an entry written without Name falls back to "DEFAUT".
			p_Name = new ConfigurationProperty(cst_P_Name, typeof(string), "DEFAUT", nameConverter, nameValidator, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
			// Only the text of the class name is stored and checked by ITCTypeNameValidator.
			// Nothing in this element loads the type.
			p_ClassFulName = new ConfigurationProperty(cst_P_ClassFullName, typeof(string), "IxdeNia.Sys.ITCData.Data.Query.Configuration.FileConfigQueryAttribute", whiteSpaceTrimStringConverter, fullNameTypeValidator, ConfigurationPropertyOptions.IsRequired);
			// Boolean properties have no converter or validator. An absent attribute reads as true
			// here and as false for IsService.
			p_IgnoreCaseClassFullName = new ConfigurationProperty(cst_p_IgnoreCaseClassFullName, typeof(Boolean), true);
			p_IsService = new ConfigurationProperty(cst_p_IsService, typeof(Boolean), false);

			propertyCollection.Add(p_Name);
			propertyCollection.Add(p_ClassFulName);
			propertyCollection.Add(p_IgnoreCaseClassFullName);
			propertyCollection.Add(p_IsService);
		}

		#endregion

		protected override ConfigurationPropertyCollection Properties {
			get {
				return propertyCollection;
			}
		}

		[AlphaNumValidator()]
		[TypeConverter(typeof(ITCUpperTrimStringConverter))]
		[ConfigurationProperty("Name", IsRequired = true, IsKey = true, DefaultValue = "DEFAUT")]
		public string Name {
			// Goes through the static p_Name object, so the converter and validator set in the
			// static constructor are the ones applied.
			get { return (string)base[p_Name]; }
			set { base[p_Name] = value; }
		}


		[TypeNameValidator()]
		[ConfigurationProperty("ClassFullName", IsRequired = true, IsKey = false, DefaultValue = "IxdeNia.Sys.ITCData.Data.Query.Configuration.FileConfigQueryAttribute")]
		[TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
		public string ClassFullName {
			get { return (string)base[p_ClassFulName]; }
			set { base[p_ClassFulName] = value; }
		}

		[ConfigurationProperty("IgnoreCaseClassFullName", IsRequired = false, IsKey = false, DefaultValue = true)]
		public bool IgnoreCaseClassFullName {
			get { return (bool)base[p_IgnoreCaseClassFullName]; }
			set { base[p_IgnoreCaseClassFullName] = value; }
		}


		[ConfigurationProperty("IsService", IsRequired = false, IsKey =false, DefaultValue = false)]
		public bool IsService {
			get { return (bool)base[p_IsService]; }
			set { base[p_IsService] = value; }
		}
		
	}
}
