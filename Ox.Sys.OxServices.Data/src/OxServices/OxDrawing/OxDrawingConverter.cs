/*
 * Converts drawing-class values to and from their captions for a property grid, offering a closed
 * drop-down list with one new instance for each info that the subclass's GetValues returns.
 * ConvertFrom and GetStandardValues both call GetValues, so every call builds fresh instances.
 * Captions are matched ignoring case under the current culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Type converter of the drawing classes: shown by caption, picked from the registered infos
	/// that GetValues returns (a null entry stands for no value).
	/// </summary>
	public abstract class OxDrawingConverter<TInfo, T> : ExpandableObjectConverter
		where TInfo : IOxDrawingClassInfo<T>
		where T : IOxDrawingClass
	{
		/// <summary>
		/// Retourne la liste des valeurs à afficher
		/// </summary>
		protected internal abstract IOxDrawingClassInfo<T>[] GetValues(ITypeDescriptorContext context);

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			var caption = value as string;
			if (caption != null)
			{
				foreach (var info in GetValues(context))
				{
					// Null entries are skipped, and the first info whose caption matches wins, so
					// any later duplicate caption is never reached.
					if (info != null && String.Equals(info.Caption, caption, StringComparison.CurrentCultureIgnoreCase))
						return info.NewDrawingClass();
				}
			}
			// A string with no matching caption, or a value that is not a string, is passed to the
			// base converter.
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is IOxDrawingClass)
				return ((IOxDrawingClass)value).Caption;
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Returning true limits the grid to the listed values, so free text is not accepted.
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			var values = new List<object>();
			// A null info becomes a null entry at the same position, so the list keeps the order
			// of GetValues.
			foreach (var info in GetValues(context))
				values.Add(info == null ? null : info.NewDrawingClass());
			return new StandardValuesCollection(values);
		}
	}
}
