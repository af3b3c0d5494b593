using IxdeNia.Sys;
using Ox.Sys.OxServices.OxDrawing;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Interface assurant la possibilité de créer d'une nouvelle instance de <see cref="OxSaveModeImage"/>
	/// </summary>
	/// <remarks>
	/// <image url="$(SolutionDir)\Documentation\Images\Sys.OxServices.OxDrawing.OxSaveModeImage.cd.png" />
	/// </remarks>
	public abstract class OxSaveModeImageInfo : OxDrawingClassInfo<OxSaveModeImage>, IOxSaveModeImageInfo
	{
		/// <summary>
		/// Construteur par défaut
		/// </summary>
		protected OxSaveModeImageInfo()
		{
		}

		#region Members of IOxDrawingClassInfo<IOxSaveModeImage>

		/// <summary>
		/// Créer une instance
		/// </summary>
		IOxSaveModeImage IOxDrawingClassInfo<IOxSaveModeImage>.NewDrawingClass()
		{
			// Explicit interface member, forwarding to the typed NewDrawingClass so both views
			// create the same instance.
			return NewDrawingClass();
		}
		#endregion
	}
}
