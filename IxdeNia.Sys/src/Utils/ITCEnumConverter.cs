#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;


#endregion

namespace IxdeNia.Sys.Utils
{
	#region ITCEnumConverter

	/// <summary>
	/// Property-grid converter that shows enum labels and accepts either a label or a value on
	/// input.
	/// </summary>
	[System.Security.Permissions.HostProtection(System.Security.Permissions.SecurityAction.LinkDemand, SharedState = true)]
	public sealed class ITCEnumConverter : EnumConverter
	{

		private ITCInternalEnumValues values;

		/// <summary>
		/// Finds the type of the value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		private IITCEnumInformation FindValue(object value)
		{
			// The label lookup runs first for strings; only when no label matches is the raw value
			// tried.
			if (value != null)
			{
				if (value is IITCEnumInformation)
				{
					return (IITCEnumInformation)value;
				}
				else
				{
					IITCEnumInformation oEnum = null;
					if (value.GetType() == typeof(string))
					{
						oEnum = values.FindByLibelle((string)value);
					}
					if (oEnum == null)
					{
						oEnum = values.FindByValue(value);
					}
					return oEnum;
				}
			}

			return null;
		}

		/// <summary>
		/// Initialises a new instance of the <see cref="ITCEnumConverter"/> class.
		/// </summary>
		/// <param name="type">The type.</param>
		public ITCEnumConverter(Type type) : base(type)
		{
			// The list is packed to its browsable members before the standard values are taken
			// from it, so hidden members never appear in the editor's dropdown.
			values = new ITCInternalEnumValues(this.EnumType);
			values.PackBrowsable();
			Values = new StandardValuesCollection(values.ToArrayValue());
		}

		#region EnumConverter Members

		/// <summary>
		/// Returns whether this converter can convert an object of the given type to
		/// the type of this converter, using the specified context.
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="sourceType">A <see cref="System.Type"/> that represents the type you want to convert from.</param>
		/// <returns>
		/// true if this converter can perform the conversion; otherwise, false.
		/// </returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(Enum[]) || ClassUtils.CheckInterface<IITCEnumInformation>(sourceType, false) || base.CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// Returns whether this converter can convert the object to the specified type, using the specified context.
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="destinationType">A <see cref="System.Type"/> that represents the type you want to convert to.</param>
		/// <returns>
		/// true if this converter can perform the conversion; otherwise, false.
		/// </returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(InstanceDescriptor) || destinationType == typeof(Enum[]) || ClassUtils.CheckInterface<IITCEnumInformation>(destinationType, false) || base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Converts the given value object to the enum's type using the specified context and culture information.
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="culture">The <see cref="System.Globalization.CultureInfo"/> to use as the current culture.</param>
		/// <param name="value">The <see cref="System.Object"/> to convert.</param>
		/// <returns>
		/// An <see cref="System.Object"/> that represents the converted value.
		/// </returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is IITCEnumInformation)
			{
				return ((IITCEnumInformation)value).Value;
			}
			else
			{
				// FindValue returns null for an unknown label or value, so this call then throws
				// NullReferenceException and not a FormatException.
				return this.FindValue(value).Value;
			}
		}

		/// <summary>
		/// Converts the given enum to the specified type, using the specified context and culture information.
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="culture">A <see cref="System.Globalization.CultureInfo"/> that holds information about a specific culture.</param>
		/// <param name="value">The <see cref="System.Object"/> to convert.</param>
		/// <param name="destinationType">The <see cref="System.Type"/> to convert the <see cref="System.Enum"/> to.</param>
		/// <returns>
		/// An <see cref="System.Object"/> that represents the converted value.
		/// </returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				IITCEnumInformation oEnumInformation = this.FindValue(value);
				if (oEnumInformation == null)
				{
					// An unknown value is returned as its default string form.
					return Convert.ToString(value, culture);
				}
				return oEnumInformation.Libelle;
			}
			else if (ClassUtils.CheckInterface<IITCEnumInformation>(destinationType, false) && value != null)
			{
				if(ClassUtils.CheckInterface<IITCEnumInformation>(value.GetType(), false))
				{
					return value;
				}
				return this.FindValue(value);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Gets a collection of standard values for the data type this validator is designed for.
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		/// <returns>
		/// A <see cref="System.ComponentModel.TypeConverter.StandardValuesCollection"/> that holds a standard set of valid values, or null if the data type does not support a standard set of values.
		/// </returns>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return this.Values;
		}

		/// <summary>
		/// Creates an instance of the type that this <see cref="System.ComponentModel.TypeConverter"/>
		/// is associated with, using the specified context, given a set of property values
		/// for the object.
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="propertyValues">An <see cref="System.Collections.IDictionary"/> of new property values.</param>
		/// <returns>
		/// An <see cref="System.Object"/> representing the given <see cref="System.Collections.IDictionary"/>, or null if the object cannot be created. 
		/// </returns>
		public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
		{
			return base.CreateInstance(context, propertyValues);
		}

		/// <summary>
		/// Determines if the given value is valid for the enumerator.
		/// </summary>
		/// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
		/// <param name="value">The <see cref="System.Object"/> to evaluate.</param>
		/// <returns>
		/// true if the value is valid as part of the <see cref="System.Enum"/>; otherwise, false.
		/// </returns>
		public override bool IsValid(ITypeDescriptorContext context, object value)
		{
			// Enum.IsDefined throws on a value of the wrong type instead of returning false.
			return Enum.IsDefined(this.EnumType, value);
		}

		#endregion
	}

	#endregion

}
