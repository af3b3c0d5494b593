/*
 * Configuration section whose only content is a default collection of connection entries. The
 * property set is built once in the static constructor and returned by Properties. Both the public
 * and the interface Connexions read the same collection through that property.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Configuration {
	using System;
	using System.Configuration;
	using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
	using IxdeNia.Sys.Config;
	using IxdeNia.Sys.Utils.Classes;

	/// <summary>
	/// SOUS CONFIG : Connexions
	/// </summary>
	public sealed class ITCConfigurationConnexions : ITCConfigurationSection, IITCConfigurationConnexions {

		#region !! Constantes !!

		public const String cst_NameSection = "Connexions";

		#endregion

		private static readonly ConfigurationProperty p_ConnexionRefDriverCollection;

		private static ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection();

		static ITCConfigurationConnexions() {
			// A null name with IsDefaultCollection places the entries directly inside the section
			// element, with no wrapping collection element.
			p_ConnexionRefDriverCollection = new ConfigurationProperty(null, typeof(ITCConnexionRefDriverCollection), null, ConfigurationPropertyOptions.IsDefaultCollection);

			properties.Add(p_ConnexionRefDriverCollection);
		}

		protected override ConfigurationPropertyCollection Properties {
			get { return properties; }
		}

		/// <summary>
		/// The getter reads through the statically built p_ConnexionRefDriverCollection, which is
		/// also what Properties returns, not through a name taken from this attribute.
		/// </summary>
		[ConfigurationProperty("", IsKey = false, DefaultValue = "", IsDefaultCollection = true)]
		public ITCConnexionRefDriverCollection Connexions {
			get {
				return (ITCConnexionRefDriverCollection)this[p_ConnexionRefDriverCollection];
			}
		}

		IITCConnexionRefDriverCollection IITCConfigurationConnexions.Connexions {
			get {
				return this.Connexions;
			}
		}
	}
}
