/*
 * Image load modes, numbered 0 to 4, unlike same-named OxTypeImageClonning values.
 */
namespace Ox.Sys.OxServices.OxDrawing
{
	public enum OxLoadModeImage
	{
		FileStream,
		CopyTemporaryFile,
		ByRef,
		NewBitmap,
		ArrayBytes
	}
}
