/*
 * Converts collection values to a display-name string held by an ITCDisplayValueAttributeManager
 * and leaves every other conversion to CollectionConverter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Security.Permissions;

namespace IxdeNia.Sys.ComposantModel
{
	[HostProtection(SharedState = true)]
	public class ITCDisplayValueCollectionConverter : CollectionConverter
	{
	    private const string STR_DestinationType = "destinationType";

		/// <summary>
		/// One manager per converter instance; its DisplayName is computed on the first string
		/// conversion and reused afterwards.
		/// </summary>
		private ITCDisplayValueAttributeManager manager = ITCDisplayValueAttributeManager.AllDisplayType();

		
		/// <summary>
		/// Converting Value to string or use BaseClass one.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
				throw new ITCArgNullException(STR_DestinationType);
			// Only a string target with an ICollection value gets the display name; converting a
			// list to any other type, or a non-collection to string, goes to the base converter.
			if (destinationType == typeof(string)&&
				value is ICollection) {
				if (manager.DisplayName == null)
					manager.GetDisplayName(context, culture, value, base.ConvertTo(context, culture, value, destinationType).ToString());
				return DisplayName;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		} //ConvertTo

		internal ITCDisplayValueAttributeManager Manager { get { return manager; } }

		/// <summary>
		/// Display name.
		/// </summary>
		public string DisplayName { get { return manager.DisplayName; } }

	} //class ITCDisplayValueCollectionConverter

}
