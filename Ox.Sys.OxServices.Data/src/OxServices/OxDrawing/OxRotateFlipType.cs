using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper ;
using System.ComponentModel;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Type de Rotation d'une image
	/// </summary>
	[EnumProviderLibelle(typeof(SRServicesProviderEmumImage))]
	[TypeConverter(typeof(ITCEnumConverter))]
	[Serializable]
	public enum OxRotateFlipType
	{
		/// <summary>
		/// Numbers follow System.Drawing.RotateFlipType, so a value can be cast directly.
		/// </summary>
		RotateNoneFlipNone=0,   // Rotate 0   Flip None   
		Rotate90FlipNone=1,     // Rotate 90  Flip None   
		Rotate180FlipNone=2,    // Rotate 180 Flip None   
		Rotate90FlipXY=3,       // Rotate 90  Flip XY     
		Rotate180FlipY=4,       // Rotate 180 Flip Y      
		/// <summary>
		/// Shares 4 with Rotate180FlipY, the same result; hidden so pickers list one name per
		/// value.
		/// </summary>
		[Browsable(false)]
		RotateNoneFlipX=4,      // Rotate 0   Flip X      
		Rotate90FlipX=5,        // Rotate 90  Flip X      
		/// <summary>
		/// Shares 6 with Rotate180FlipX, the same result; hidden for the same reason.
		/// </summary>
		[Browsable(false)]
		RotateNoneFlipY=6,      // Rotate 0   Flip Y      
		Rotate180FlipX=6,       // Rotate 180 Flip X      
		Rotate90FlipY=7,       // Rotate 90  Flip Y      
		/// <summary>
		/// Short names for the plain rotations and flips; hidden like the other shared values.
		/// </summary>
		[Browsable(false)] Rotate90=Rotate90FlipNone,
		[Browsable(false)] Rotate180=Rotate180FlipNone,
		[Browsable(false)] FlipX=RotateNoneFlipX,
		[Browsable(false)] FlipY=RotateNoneFlipY
	
	}
}
