/*
 * Configuration element for one named connection: a key Name, the driver name it refers to, and a
 * connection string. All three are declared once as static ConfigurationProperty objects with a
 * trimming converter, and the public properties read and write through them. The attributes on the
 * properties repeat these rules, but the indexer uses the static objects.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration {
	using System;
	using System.ComponentModel;
	using System.Configuration;
	using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
	using IxdeNia.Sys.Config;
	using IxdeNia.Sys.Utils.Classes.Configuration;

	public sealed class ITCConnexionRefDriver : ITCConfigurationElement, IITCConnexionRefDriver {

		private const String cst_P_NameConfig = "Nom";
		private const String cst_P_NameRefDriver = "NomRefDriver";
		private const String cst_P_ConnectionString = "ConnectionString";

		private static ConfigurationProperty p_Name;
		private static ConfigurationProperty p_NameDriver;
		private static ConfigurationProperty p_ConnectionString;

		private static ConfigurationPropertyCollection propertyCollection = new ConfigurationPropertyCollection();


		#region !! Objets Validations !!
		/// <summary>
		/// Restricts the connection string to between 1 and 255 characters.
		/// </summary>
		private static ConfigurationValidatorBase nonEmptyStringValidator = new StringValidator(1, 255);
		/// <summary>
		/// Accepts only letters, digits, underscore and hyphen, with at least one character. For
		/// example "base-01" passes, while "base 01" fails on the space.
		/// </summary>
		private static ConfigurationValidatorBase AlphaNumeriqueExtentedOnly = new ITCRegExValidator("^[_a-zA-Z0-9\\-]+$");
		#endregion

		#region !! TypeConverter !!
		private static System.ComponentModel.TypeConverter whiteSpaceTrimStringConverter = new System.Configuration.WhiteSpaceTrimStringConverter();
		#endregion


		static ITCConnexionRefDriver() {
			// Name is required and serves as the key. ITCConnexionRefDriverCollection uses it to
			// detect duplicates, so two entries with the same Name cannot coexist.
			p_Name = new ConfigurationProperty(cst_P_NameConfig, typeof(string), null, whiteSpaceTrimStringConverter, AlphaNumeriqueExtentedOnly, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
			// The driver name is required and trimmed, but no validator is attached, so any text
			// is accepted here.
			p_NameDriver = new ConfigurationProperty(cst_P_NameRefDriver, typeof(string), null, whiteSpaceTrimStringConverter, null, ConfigurationPropertyOptions.IsRequired);
			// Required, and after trimming checked against the 1 to 255 length rule.
			p_ConnectionString = new ConfigurationProperty(cst_P_ConnectionString, typeof(string), null, whiteSpaceTrimStringConverter, nonEmptyStringValidator, ConfigurationPropertyOptions.IsRequired);

			propertyCollection.Add(p_Name);
			propertyCollection.Add(p_NameDriver);
			propertyCollection.Add(p_ConnectionString);
		}


		#region !! Propriétées !!
		protected override ConfigurationPropertyCollection Properties {
			get {
				return propertyCollection;
			}
		}

		[RegExValidator("^[_a-zA-Z0-9\\-]+$")]
		[ConfigurationProperty(cst_P_NameConfig, IsRequired = true, IsKey = true, DefaultValue = null)]
		[TypeConverter(typeof(System.Configuration.WhiteSpaceTrimStringConverter))]
		public string Name {
			get { return (string)this[p_Name]; }
			set { this[p_Name] = value; }
		}

		[ConfigurationProperty(cst_P_NameRefDriver, IsRequired = true, IsKey = false, DefaultValue = null)]
		[TypeConverter(typeof(System.Configuration.WhiteSpaceTrimStringConverter))]
		public string NameDriver {
			get { return (string)this[p_NameDriver]; }
			set { this[p_NameDriver] = value; }
		}

		[StringValidator(MinLength = 1, MaxLength = 255)]
		[TypeConverter(typeof(System.Configuration.WhiteSpaceTrimStringConverter))]
		[ConfigurationProperty("ConnectionString", IsRequired = true, IsKey = false, DefaultValue = null)]
		public string ConnectionString {
			get { return (string)this[p_ConnectionString]; }
			set { this[p_ConnectionString] = value; }
		} 
		#endregion
	}
}
