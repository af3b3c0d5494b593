using System;
using System.Collections.Generic;
using System.Reflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// <para>Cet attribut permet de définir quel <see cref="OxTransformationMode"/> pas le type indiqué par <see cref="TypeOfTranformationMode"/></para>
	/// </summary>
	/// <example>
	/// <para>l'exemple suivant explique la gestion de cet attribut</para>
	/// <code>
	/// [OxExcludeTransformationMode(typeof(OxResizeTransformation))]
	/// public MyClass MyClass
	/// </code>
	/// </example>
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
	public sealed class OxExcludeTransformationModeAttribute : OxBaseAttribute
	{
		/// <summary>
		/// Set once in the constructor after validation; never null.
		/// </summary>
		private readonly Type typeOfTranformationMode;

		/// <summary>
		/// Type du <see cref="OxTransformationMode"/> à exclure
		/// </summary>
		public Type TypeOfTranformationMode
		{
			get { return typeOfTranformationMode; }
		}

		public OxExcludeTransformationModeAttribute(Type typeOfTranformationMode) 
		{
			if(typeOfTranformationMode == null)
				throw new OxArgumentNullException("typeOfTranformationMode");
			// Only OxTransformationMode types are accepted, checked when the attribute is built.
			if(! ClassUtils.ClassIs<OxTransformationMode>( typeOfTranformationMode) )
				throw new OxInvalidCastException("typeOfTranformationMode");

			this.typeOfTranformationMode = typeOfTranformationMode;
		}

		/// <summary>
		/// Permet de récupérer une collection de <see cref="OxTransformationMode"/> à exclure d'un  <see cref="PropertyInfo"/>
		/// </summary>
		internal static Type[] GetExcludeTransformationMode(PropertyInfo memberInfos)
		{
			// Not inherited attributes only; several may sit on one property.
			if(memberInfos == null)
				throw new OxArgumentNullException("memberInfos");
			OxExcludeTransformationModeAttribute[] i = StandardAttributeUtils.GetCustomAttributes<OxExcludeTransformationModeAttribute, PropertyInfo>(memberInfos, false);
			if(CollectionUtils.IsElementArray(i))
			{
				var l = new List<Type>(i.Length);
				foreach(OxExcludeTransformationModeAttribute e in i)
				{
					l.Add(e.TypeOfTranformationMode);
				}
				return l.ToArray();
			}
			// Null rather than an empty array when nothing is excluded, so callers must test for
			// null.
			return null;
		}
	}
}
