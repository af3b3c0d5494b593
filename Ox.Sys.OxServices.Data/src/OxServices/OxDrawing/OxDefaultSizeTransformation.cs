/*
 * Names default sizes for Vignette, Detail and Zoom as enum values; beside each is a
 * Browsable(false) _Old member with a smaller value.
 */
using System;
using System.ComponentModel ; 
using Ox.Sys.Helper ;
using IxdeNia.Sys.Utils;


namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Taille des images Vignette,Détail,Zoom par défaut 
	/// </summary>
	[EnumProviderLibelle(typeof(SRServicesProviderEmumImage))]
	[TypeConverter(typeof(ITCEnumConverter))]
	[Serializable]
	public enum OxDefaultSizeTransformation
	{
		[Browsable(false)]
		Vignette_Old=100,
		Vignette = 175,
		[Browsable(false)]
		Detail_Old=300,
		Detail=400,
		[Browsable(false)]
		Zoom_Old=800,
		Zoom=1200,
		/// <summary>
		/// Custom is zero, the only member without a size of its own.
		/// </summary>
		Custom=0
	}
}
