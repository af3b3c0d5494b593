using System;

namespace Ox.Sys.OxServices.OxDrawing
{
	[Serializable]
	public enum TransformationImageAction
	{
		/// <summary>
		/// None is 0, the default value of an unset action.
		/// </summary>
		None,
		TransformationProcessing,
		SaveAll,
		SaveTransformation,
		GlobalTransformation,
		WaterMarkersProcessing,
		/// <summary>
		/// Other name of TransformationProcessing, the progress raised once each mode's image is
		/// made, before it is saved (its handler may set the mode's destination).
		/// </summary>
		GenerateImageMode = TransformationProcessing,
		/// <summary>
		/// Other name of SaveTransformation, the progress raised once each mode's image is saved.
		/// </summary>
		SaveImage = SaveTransformation
	}
}
