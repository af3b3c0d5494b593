namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Registration record that creates save modes.
	/// </summary>
	public interface IOxSaveModeImageInfo : IOxDrawingClassInfo<IOxSaveModeImage>
	{
	}
}
