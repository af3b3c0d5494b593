using System;
using System.Collections.Generic;
using System.Reflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// <para>Cet attribut permet de définir quel <see cref="OxSaveModeImage"/> pas le type indiqué par <see cref="TypeOfSaveModeImage"/></para>
	/// </summary>
	/// <example>
	/// <para>l'exemple suivant explique la gestion de cet attribut</para>
	/// <code>
	/// [OxExcludeSaveModeImage(typeof(OxResizeTransformation))]
	/// public MyClass MyClass
	/// </code>
	/// </example>
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
	public sealed class OxExcludeSaveModeImageAttribute : OxBaseAttribute
	{
		private readonly Type typeOfSaveModeImage; 
		/// <summary>
		/// Type du <see cref="OxSaveModeImage"/> à exclure
		/// </summary>
		public Type TypeOfSaveModeImage
		{
			get { return typeOfSaveModeImage; }
		}

		/// <summary>
		/// Rejects a null type and any type not derived from OxSaveModeImage when the attribute is
		/// built, so GetValues only sees valid types.
		/// </summary>
		public OxExcludeSaveModeImageAttribute(Type typeOfSaveModeImage)
		{
			if(typeOfSaveModeImage == null)
				throw new OxArgumentNullException("typeOfSaveModeImage");
			if(! ClassUtils.ClassIs<OxSaveModeImage>( typeOfSaveModeImage) )
				throw new OxInvalidCastException("typeOfSaveModeImage");

			this.typeOfSaveModeImage = typeOfSaveModeImage;
		}

		/// <summary>
		/// Permet de récupérer une collection de <see cref="OxSaveModeImage"/> à exclure d'un  <see cref="PropertyInfo"/>
		/// </summary>
		internal static Type[] GetExcludeTransformationMode(PropertyInfo memberInfos)
		{
			// Reads only attributes placed directly on the property (inherit false). Several may
			// be applied, one per excluded type.
			if(memberInfos == null)
				throw new OxArgumentNullException("memberInfos");
			OxExcludeSaveModeImageAttribute[] i = StandardAttributeUtils.GetCustomAttributes<OxExcludeSaveModeImageAttribute, PropertyInfo>(memberInfos, false);
			if(CollectionUtils.IsElementArray(i))
			{
				var l = new List<Type>(i.Length);
				foreach(OxExcludeSaveModeImageAttribute e in i)
				{
					l.Add(e.typeOfSaveModeImage);
				}
				return l.ToArray();
			}
			// Returns null, not an empty array, when the property has no such attribute; callers
			// must test for that.
			return null;
		}
	}
}
