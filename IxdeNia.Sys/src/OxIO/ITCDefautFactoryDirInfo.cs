/*
 * Default directory factory: the variable's value is itself the directory path and is wrapped in
 * an ITCSimpleDirInfo without creating the directory. The attributes require a non-empty string
 * value, and IsPersistant lets IOEnvironnementUtils cache one instance.
 */
using System.Configuration;

using IxdeNia.Sys;
using IxdeNia.Sys.OxIO.Configuration;

using IxdeNia.Sys.ComposantModel;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.OxIO
	{
	[ValueConfigurationProperty(IsRequired = true, AutoriseEmptyValue = false)]
	[ConfigurationValueValidator(typeof(StringValidator), 1)]
	public sealed class ITCDefautFactoryDirInfo : IITCFactoryDirInfo
		{
		public IITCDirInfo NewDirInfo(IITCVarEnvironnement in_VarEnvironnement)
			{
			return new ITCSimpleDirInfo(in_VarEnvironnement);
			}

		public bool IsPersistant {
			get { return true; }
			}
		}	
	}
