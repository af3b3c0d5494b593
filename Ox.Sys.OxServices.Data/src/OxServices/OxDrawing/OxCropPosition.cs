using System;
using System.ComponentModel ; 
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper ;

namespace Ox.Sys.OxServices.OxDrawing
{
		/// <summary>
		/// Enumeration indiquant les positions pré-définit des Crops d'image
		/// </summary>
		[EnumProviderLibelle(typeof(SRServicesProviderEmumImage))]
		[TypeConverter(typeof(ITCEnumConverter))]
		[Serializable]
		public enum OxCropPosition
		{
			/// <summary>
			/// Values follow declaration order from 0, so inserting or reordering members changes
			/// serialized values.
			/// </summary>
			Absolute,
			TopLeft,
			TopRight,
			TopMiddle,
			BottomLeft,
			BottomRight,
			BottomMiddle,
			MiddleLeft,
			MiddleRight,
			Center
			}
}
