/*
 * Transformation mode converter that also accepts having no mode. Null displays as the localized
 * none caption, and null or empty strings convert back to null. A null entry heads the list of
 * offered values. Every other value is passed to the inherited user-registry converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{

	/// <summary>
	/// <para>Type convertor spécifique au <see cref="OxTransformationMode"/>, accepte les valeurs null</para>
	/// </summary>
	[HostProtection(SecurityAction.LinkDemand, SharedState=true)]
	public sealed class OxRegistriesTransformationModeNullableConverter : OxUserRegistriesTransformationModeConverter
	{
		public OxRegistriesTransformationModeNullableConverter()
		{
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (value == null)
			{
				// Null is shown as the none caption whatever the destination type.
				return SR.OxTransformationNone_Caption;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value != null)
			{
				if (value.GetType() == typeof(string))
				{
					// An empty string maps to null instead of reaching the base conversion.
					if(STRUtils.IsNullOrEmpty((string) value))
						return null;
					return base.ConvertFrom(context, culture, value);

				}
				return base.ConvertFrom(context, culture, value);
			}
			return null;
		}

		/// <summary>
		/// Retourne la liste des valeurs à afficher
		/// </summary>
		protected internal override IOxDrawingClassInfo<OxTransformationMode>[] GetValues(ITypeDescriptorContext context)
		{
			var lst = new List<IOxDrawingClassInfo<OxTransformationMode>>(base.GetValues(context));
			// Null is placed at index 0, so none is the first choice, and ConvertTo renders it
			// with the none caption.
			lst.Insert(0, null);
			return lst.ToArray();
		}
	}
}
