/*
 * Attribute that names property names to hide, placed one or more times on a property, plus a
 * helper that reads those names back from a PropertyInfo.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ComposantModel
{
	/// <summary>
	/// AllowMultiple lets one property list several names; Inherited is false, and the helper also
	/// reads without inheritance.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
	public sealed class ITCHidePropertyAttribute : ITCBaseAttribute
	{
		private string propertyName;

		public string PropertyName
		{
			get { return this.propertyName; }
		}

		public ITCHidePropertyAttribute(string propertyName)
		{
			this.propertyName = propertyName;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public static string[] GetHideProperties(PropertyInfo memberInfos)
		{
			if (memberInfos == null)
				throw new ITCArgNullException("memberInfos");

			ITCHidePropertyAttribute[] attribute = StandardAttributeUtils.GetCustomAttributes<ITCHidePropertyAttribute, PropertyInfo>(memberInfos, false);

			if (CollectionUtils.IsElementArray(attribute))
			{
				List<string> mdphoto = new List<string>(attribute.Length);
				foreach (ITCHidePropertyAttribute attr in attribute)
				{
					mdphoto.Add(attr.propertyName);
				}
				return mdphoto.ToArray();
			}
			else
				return null;

		} //GetHideProperties

	} //class ITCHidePropertyAttribute

}
