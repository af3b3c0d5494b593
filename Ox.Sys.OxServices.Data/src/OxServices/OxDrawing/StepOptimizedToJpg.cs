using System;
using System.ComponentModel ; 
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper ;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Mode d'optimisation de la qualité JPEG
	/// </summary>
	[EnumProviderLibelle(typeof(SRServicesProviderEmumImage))]
	[TypeConverter(typeof(ITCEnumConverter))]
	[Serializable]
	public enum StepOptimizedToJpg
	{
		/// <summary>
		/// Qualité Jpg utilisé par défaut par le framework
		/// </summary>
		DefaultQualityJpg,
		/// <summary>
		/// Qualité défini par l'utilisateur
		/// </summary>
		Custom
	}
}
