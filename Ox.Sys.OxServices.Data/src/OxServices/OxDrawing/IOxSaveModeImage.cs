/*
 * A cloneable drawing class that saves an Image to a path in its image format. It has a settable
 * size limit, also exposed in bytes, a new-file-name helper and an option to delete the image on
 * error.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using IxdeNia.Sys;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.OxDrawing
{
	public interface IOxSaveModeImage :
		IOxDrawingClass,
		IDisposable,
		IITCloneable<IOxSaveModeImage>
	{
		Boolean DeleteImageIfError { get; set; }
		EnumImageHeader ImageFormat { get; }
		String NewFileName(String pathFilename);

		IResult Save(Image destinationImage, String pathFileName);
		Int32 SizeMax { get; set; }
		Int32 SizeMaxToByte { get; }
	}
}
