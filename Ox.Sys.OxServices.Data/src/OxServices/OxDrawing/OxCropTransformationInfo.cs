/*
 * Descriptor for the crop transformation. It pairs that mode's Guid with a localized caption and
 * creates a fresh OxCropTransformation each time NewDrawingClass is called.
 */
using System;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;
namespace Ox.Sys.OxServices.OxDrawing
{
	internal sealed class OxCropTransformationInfo  : OxTransformationModeInfo
	{
		public override Guid DrawingClassId
		{
			get { return OxCropTransformation.TransformationGuid; }
		}

		public override string Caption
		{
			get { return SR.OxCropTransformation_Caption; }
		}

		public override OxTransformationMode NewDrawingClass()
		{
			return new OxCropTransformation();
		}
	}
}
