/*
 * The crop anchor positions and the dimension a resize constrains. Both enums are converted and
 * labelled through ITCEnumConverter and SRServicesProviderEmumImage.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.Helper;

namespace Ox.Sys.OxServices.OxDrawing
{
	#region " CropAnchorPosition "
	[Serializable]
	[TypeConverter(typeof(ITCEnumConverter))]
	[EnumProviderLibelle(typeof(SRServicesProviderEmumImage))]
	public enum CropAnchorPosition : int
	{
		/// <summary>
		/// Explicit values keep the stored numbers stable even if members are reordered.
		/// </summary>
		Top = 0,
		Center = 1,
		Bottom = 2,
		Left = 3,
		Right = 4
	}
	#endregion

	#region " ConstrainDimension "
	[Serializable]
	[TypeConverter(typeof(ITCEnumConverter))]
	[EnumProviderLibelle(typeof(SRServicesProviderEmumImage))]
	public enum ConstrainDimension : int
	{
		Width = 0,
		Height = 1,
		Auto = 2
	}
	#endregion
}
