/*
 * Defines a .NET configuration section whose ReplacementElements child holds search and replace
 * pairs. Each ReplacementElement keeps its two values in the ConfigurationElement indexer under
 * the attribute names given in its ConfigurationProperty attributes.
 */
using System.Configuration;

namespace Ox.ExcelConnector.ConfigSection
{
	public class ReplacementElement : ConfigurationElement
	{
		/// <summary>
		/// IsRequired makes the configuration system reject an element that lacks this attribute
		/// when the section is loaded.
		/// </summary>
		[ConfigurationProperty("search", IsRequired = true)]
		public string Search
		{
			get
			{
				return (string)this["search"];
			}
			set
			{
				this["search"] = value;
			}
		}
		[ConfigurationProperty("replace", IsRequired = true)]
		public string Replace
		{
			get
			{
				return (string)this["replace"];
			}
			set
			{
				this["replace"] = value;
			}
		}
	}

	public class ReplacementConfigSection : ConfigurationSection
	{
		[ConfigurationProperty("ReplacementElements")]
		public ReplacementElementCollection Elements
		{
			get
			{
				return (ReplacementElementCollection)this["ReplacementElements"];
			}
			set
			{
				this["ReplacementElements"] = value;
			}
		}
	}
}
