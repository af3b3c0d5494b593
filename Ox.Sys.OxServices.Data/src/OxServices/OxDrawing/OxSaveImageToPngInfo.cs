/*
 * Descriptor for the PNG save mode. It exposes OxSaveImageToPng's Guid as its identifier along
 * with a localized caption. Its factory method builds a new OxSaveImageToPng each time it is
 * called.
 */
using System;
using System.Drawing.Imaging;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
	/// <summary>
	/// Convertit une image en une image de type Png
	/// </summary>
	internal sealed class OxSaveImageToPngInfo : OxSaveModeImageInfo
	{
		public override Guid DrawingClassId
		{
			get { return OxSaveImageToPng.SaveModeGuid; }
		}

		public override string Caption
		{
			get { return SR.OxSaveImageToPng_Caption; }
		}

		public override OxSaveModeImage NewDrawingClass()
		{
			return new OxSaveImageToPng();
		}
	}
}
