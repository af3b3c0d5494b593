/*
 * Reads a configuration section named by cst_NameSection whose attributes give an exception type,
 * an error-provider type, an error-provider factory type and a DbErrorOnly flag. The static
 * ConfigurationProperty descriptors are gathered into one shared collection, and each typed
 * accessor reads and writes the section through the indexer using its descriptor. The retry
 * settings are fixed: no retry, a count of zero and a delay of zero. GetSettingDBErrorHandler
 * wraps the section in an ITCSettingDBErrorHandler, so the handler sees whatever values the
 * section holds.
 */
using System;
using System.ComponentModel;
using System.Configuration;

using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data;

namespace IxdeNia.Sys.ITCData.ManagerDrivers
{
	public sealed class SettingDBErrorHandlerSection : ITCConfigurationSection
		, _IITCSettingDBErrorHandler
		, IITCSettingDBErrorHandlerFactory
	{
		#region Constant and static

		public const String cst_NameSection = "SettingDBErrorHandler";

		// Name Properties
		private const String cst_P_ExceptionType = "ExceptionType";

		
		private const String cst_P_MapErrorProviderType = "ErrorProviderType";
		private const String cst_P_MapErrorProviderFactoryType = "ErrorProviderFactoryType";
		private const String cst_P_DbErrorOnly = "DbErrorOnly";

		// PropertyDescriptor
		private readonly static ConfigurationProperty p_ExceptionType = new ConfigurationProperty(cst_P_ExceptionType, typeof(Type), null, StdValidatorsAndConvertersUtils.TypeOfConverter, null, ConfigurationPropertyOptions.None);


		private readonly static ConfigurationProperty p_MapErrorProviderType = new ConfigurationProperty(
			cst_P_MapErrorProviderType, typeof(Type), null,
			StdValidatorsAndConvertersUtils.TypeOfConverter ,
			null, ConfigurationPropertyOptions.None);

		private readonly static ConfigurationProperty p_MapErrorProviderFactoryType = new ConfigurationProperty(
												   cst_P_MapErrorProviderFactoryType, typeof(Type), null,
												   StdValidatorsAndConvertersUtils.TypeOfConverter,
												   null, ConfigurationPropertyOptions.None);

		/// <summary>
		/// When the DbErrorOnly attribute is absent, it defaults to true.
		/// </summary>
		private readonly static ConfigurationProperty p_DbErrorOnly = new ConfigurationProperty(cst_P_DbErrorOnly, typeof(Boolean), true,
			                        StdValidatorsAndConvertersUtils.BooleanConverter, null, ConfigurationPropertyOptions.None);



		// Properties
		private static ConfigurationPropertyCollection properties = InitClass();

		/// <summary>
		/// Static field initialisers run in textual order, so the p_ descriptors declared above are
		/// already built when this runs. If the properties field were moved above them, the
		/// collection would hold nulls.
		/// </summary>
		private static ConfigurationPropertyCollection InitClass()
		{
			return new ConfigurationPropertyCollection
            { p_ExceptionType ,

				p_MapErrorProviderType,
				p_MapErrorProviderFactoryType ,
				p_DbErrorOnly
                
            };

		}

		#endregion
		#region Accesseurs

		/// <summary>
		/// Every instance returns the same static collection, so all sections share one set of
		/// descriptors.
		/// </summary>
		protected override ConfigurationPropertyCollection Properties
		{
			get { return SettingDBErrorHandlerSection.properties; }
		}

		[TypeConverter(typeof(ITCTypeNameConverter))]
		[ConfigurationProperty(cst_P_ExceptionType, IsRequired = false, IsKey = false, DefaultValue=null)]
		public Type ExceptionType
		{
			get { return (Type)this[p_ExceptionType]; }
			set { this[p_ExceptionType] = value; }
		}

		[TypeConverter(typeof(ITCTypeNameConverter))]
		[ConfigurationProperty(cst_P_MapErrorProviderType, IsRequired = false, IsKey = false, DefaultValue = null)]
		public Type MapErrorProviderType
		{
			get { return (Type)this[p_MapErrorProviderType]; }
			set { this[p_MapErrorProviderType] = value; }
		}


		[TypeConverter(typeof(ITCTypeNameConverter))]
		[ConfigurationProperty(cst_P_MapErrorProviderFactoryType, IsRequired = false, IsKey = false,DefaultValue = null )]
		public Type MapErrorProviderFactoryType
		{
			get { return (Type)this[p_MapErrorProviderFactoryType]; }
			set { this[p_MapErrorProviderFactoryType] = value; }
		}


		[TypeConverter(typeof(BooleanConverter))]
		[ConfigurationProperty(cst_P_DbErrorOnly, IsRequired = false, IsKey = false, DefaultValue = true )]
		public Boolean DbErrorOnly
		{
			get { return (Boolean)this[p_DbErrorOnly]; }
			set { this[p_DbErrorOnly] = value; }
		}

		/// <summary>
		/// These three values are constants, so no configuration value can turn on retries.
		/// </summary>
		public Boolean Retry { get { return false; } }
		public Byte RetryCount { get { return 0; } }
		public Int32 Delay { get { return 0; } }
		/// <summary>
		/// Only MapErrorProviderType decides this. For example, a section that sets only
		/// ErrorProviderFactoryType, or only ExceptionType, reports false.
		/// </summary>
		public Boolean Enabled { get { return MapErrorProviderType != null; } }


		#endregion
		#region IITCSettingDBErrorHandlerFactory Implementation

		public IITCSettingDBErrorHandler GetSettingDBErrorHandler()
		{
			// Each call builds a new handler around this same section instance.
			return new ITCSettingDBErrorHandler(this);
		}
		#endregion
	}
}
