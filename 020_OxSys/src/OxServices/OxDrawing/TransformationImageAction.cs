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
		WaterMarkersProcessing
	}
}
