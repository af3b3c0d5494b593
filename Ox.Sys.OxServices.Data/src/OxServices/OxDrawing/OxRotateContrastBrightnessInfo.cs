/*
 * Descriptor for the rotate, contrast and brightness transformation. It returns that mode's Guid
 * and localized caption and creates a new OxRotateContrastBrightness on each call.
 */
using System;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Ressources;

namespace Ox.Sys.OxServices.OxDrawing
{
	internal sealed class OxRotateContrastBrightnessInfo : OxTransformationModeInfo
	{
		public override Guid DrawingClassId
		{
			get { return OxRotateContrastBrightness.TransformationGuid; }
		}

		public override string Caption
		{
			get { return SR.OxRotateContrastBrightnessInfo_Caption; }
		}

		public override OxTransformationMode NewDrawingClass()
		{
			return new OxRotateContrastBrightness();
		}
	}
}
