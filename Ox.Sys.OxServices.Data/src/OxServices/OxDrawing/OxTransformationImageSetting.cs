using System;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Activation de Reglages pour la transformation des images
	/// </summary>
	[Serializable]
	[Flags]
	public enum OxTransformationImageSetting
	{
		/// <summary>
		/// Flags must stay powers of two so they can be combined.
		/// </summary>
		None =0,
		/// <summary>
		/// Précise que l'image source du Watermark (fichier) est conservé dans le cache et pour les prochains traitements
		/// </summary>
		WatermarkImageCloneSource=1,
		ViewWatermarkImage =2 ,
		PreserveImageAfterSaveTransformation =4,
		/// <summary>
		/// 255 sets every bit, including ones no member uses yet.
		/// </summary>
		All = 255
	}
}
