/*
 * Chooses a GIF color depth; Gif256 and Gif16 hold 8 and 4, the powers of two giving their color
 * counts.
 */
using System;
using System.ComponentModel ; 
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper ;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Précisez la profondeur de couleur 
	/// </summary>
	[EnumProviderLibelle(typeof(SRServicesProviderEmumImage))]
	[TypeConverter(typeof(ITCEnumConverter))]
	[Serializable]
	public enum OxGifColorDepth
	{
		Gif256=8,
		Gif16=4,
		Gif2=2
	}
}
