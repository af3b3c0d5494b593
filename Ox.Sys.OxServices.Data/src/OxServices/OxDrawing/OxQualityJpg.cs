/*
 * Preset JPEG quality levels whose enum values are the quality numbers themselves.
 */
using System;
using System.ComponentModel ; 
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper ;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Qualité Jpg pendant l'optimisation
	/// </summary>
	[EnumProviderLibelle(typeof(SRServicesProviderEmumImage))]
	[TypeConverter(typeof(ITCEnumConverter))]
	[Serializable]
	public enum OxQualityJpg
	{
		Max=100,
		High=80,
		Web=70,
		Low=40,
		/// <summary>
		/// Custom is -1, below every preset, so it never matches a quality number.
		/// </summary>
		Custom=-1
	}
}
