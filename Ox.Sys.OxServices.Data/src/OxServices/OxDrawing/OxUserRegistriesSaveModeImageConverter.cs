/*
 * Save-mode converter that starts from the global list of supported save modes. When an edited
 * instance is known, it removes the types that OxExcludeSaveModeImageAttribute lists on the edited
 * property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Type convertor spécifique au <see cref="OxSaveModeImage"/>
	/// </summary>
	[HostProtection(SecurityAction.LinkDemand, SharedState=true)]
	public class OxUserRegistriesSaveModeImageConverter : OxDrawingConverter<OxSaveModeImageInfo,OxSaveModeImage>
	{

		/// <summary>
		/// Retourne la liste des valeurs à afficher
		/// </summary>
		protected internal override IOxDrawingClassInfo<OxSaveModeImage>[] GetValues(ITypeDescriptorContext context)
		{

			IOxDrawingClassInfo<OxSaveModeImage>[] lst = OxTransformationImage.SaveModeSupported;
			// Doit-on supprimer des type de transformation
			if (context != null && context.Instance!=null)
			{

				// The property is looked up by the descriptor's name on the instance's runtime
				// type. The helper returns null when no exclusion attribute is present, and the
				// list is then left unchanged.
				Type[] t = OxExcludeSaveModeImageAttribute.GetExcludeTransformationMode(context.Instance.GetType().GetProperty(context.PropertyDescriptor.Name));
				if(CollectionUtils.IsElementArray(t))
				{
					// The dictionary is keyed by drawing-class type, so Add throws if two
					// supported entries report the same type.
					var d = new Dictionary<Type, IOxDrawingClassInfo<OxSaveModeImage>>(lst.Length);
					foreach(IOxDrawingClassInfo<OxSaveModeImage> transfo in lst)
						d.Add(transfo.TypeOfDrawingClass, transfo);

					foreach(Type ty in t)
					{
						if(d.ContainsKey(ty))
							d.Remove(ty);
					}
					// Dictionary enumeration order is not guaranteed, so the filtered list may not
					// keep the original order.
					lst = CollectionUtils.CopyToArray<IOxDrawingClassInfo<OxSaveModeImage>>(d.Values);
				}
			}
			return lst;
		}
	}
}
