using System;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Type du clone Utilisé 
	/// </summary>
	public enum OxTypeImageClonning
	{
			/// <summary>
			/// Numbers match the same names in OxLoadModeImage.
			/// </summary>
			ByRef = 2,
			NewBitmap = 3,
			CopyTemporaryFile = 1
	}
}
