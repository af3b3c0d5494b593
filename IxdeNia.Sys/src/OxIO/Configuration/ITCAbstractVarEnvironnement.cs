/*
 * Base configuration element for the named entries kept in ITCEnvironnementCollection, holding the
 * required Name that collections and IOEnvironnementUtils use as the lookup key, stored through
 * p_Name with the converter and validator from InternalIOEnvironnementUtils.
 */
using System;
using System.Configuration;
using System.ComponentModel;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.OxIO.Configuration
	{
	public abstract class ITCAbstractVarEnvironnement : Config.ITCConfigurationElement
		{
		/// <summary>
		/// Declared as a required key, so a collection can tell its entries apart by Name.
		/// </summary>
		protected static ConfigurationProperty p_Name = new ConfigurationProperty(cst_Name, typeof(String), null, InternalIOEnvironnementUtils.ConverterString, InternalIOEnvironnementUtils.NameValidator, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);

		internal const String cst_Name = "Name";

		protected internal ITCAbstractVarEnvironnement()
			{
			}

		[AlphaNumValidator]
		[ConfigurationProperty(cst_Name, DefaultValue = null, IsKey = false, IsRequired = true)]
		[TypeConverter(typeof(ITCUpperTrimStringConverter))]
		public String Name {
			get { return (String)base[p_Name]; }
			set { base[p_Name] = value; }
			}
		}
	}
