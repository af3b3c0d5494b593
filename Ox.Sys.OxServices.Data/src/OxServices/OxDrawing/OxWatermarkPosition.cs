/*
 * Preset watermark positions on an image; Mosaic is 0 and the rest count up from 1.
 */
using System;
using System.ComponentModel;
using Ox.Sys.Helper ;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Enumeration indiquant les positions pré-définit des Watermarks d'image
	/// </summary>
	[EnumProviderLibelle(typeof(SRServicesProviderEmumImage))]
	[TypeConverter(typeof(ITCEnumConverter))]
	[Serializable]
	public enum OxWatermarkPosition
	{
		Mosaic=0,
		/// <summary>
		/// Absolute is 1 and hidden, so every member from TopLeft on is one above its
		/// OxCropPosition namesake.
		/// </summary>
		[Browsable(false)]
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
	};
}
