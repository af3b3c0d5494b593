/*
 * Keyed configuration collection: GetElementKey returns each element's Name, and ThrowOnDuplicate
 * makes a repeated Name an error instead of a silent replacement of the earlier entry.
 */
using System.Configuration;

using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.OxIO;

namespace IxdeNia.Sys.OxIO.Configuration
	{
	public class ITCEnvironnementCollection<T> : ITCConfigurationElementCollection<T> where T : ITCAbstractVarEnvironnement
		{

		#region function
		protected override bool ThrowOnDuplicate {
			get { return true; }
			}

		protected override object GetElementKey(T element)
			{
			return element.Name;
			}
		#endregion

		#region constructor
		public ITCEnvironnementCollection()
			{ 
			}
		#endregion
		}
	}
